/*
 * Checks each word bank class: after Awake, its list holds the expected number of words plus an
 * entry added before Awake, and two instances hold the same words in different orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class WordBankTests
{
    [Fact]
    public void EachBankHoldsAllItsWordsShuffledWithEntriesSetBeforeAwake()
    {
        // The counts are the words each bank adds, not counting the "inspector" entry.
        Check<MyDB>(1664, bank => bank.lines);
        Check<MyDB1>(1664, bank => bank.lines);
        Check<MyDB2>(1467, bank => bank.lines);
        Check<MyDB3>(1461, bank => bank.lines);
        Check<MyDB4>(1332, bank => bank.lines);
        Check<MyDB5>(1531, bank => bank.lines);
        Check<MyDB6>(1335, bank => bank.lines);
    }

    /// <summary>
    /// Loads a scene of two banks, each with an entry set before Awake, and compares them.
    /// </summary>
    static void Check<T>(int words, Func<T, List<string>> lines) where T : MonoBehaviour, new()
    {
        var banks = new List<T>();
        // Both SceneManager statics are replaced here. The next Play.Load restores them through
        // Scenes.Setup.
        SceneManager.scenesInBuild = new[] { "banks" };
        SceneManager.build = scene =>
        {
            for (var i = 0; i < 2; i++)
            {
                var bank = new GameObject("bank").AddComponent<T>();
                // The entry is added before Awake because Engine.Load sends Awake only after build
                // returns.
                lines(bank).Add("inspector");
                banks.Add(bank);
            }
        };
        SceneManager.LoadScene(0);
        Engine.Frame(0);

        var (first, second) = (lines(banks[0]), lines(banks[1]));
        Assert.Equal(words + 1, first.Count);
        Assert.Contains("inspector", first);
        // Sorting both lists ordinally compares them as multisets, so the order they were shuffled
        // into does not matter.
        Assert.Equal(first.OrderBy(w => w, StringComparer.Ordinal), second.OrderBy(w => w, StringComparer.Ordinal));
        Assert.NotEqual(first, second);
    }
}
