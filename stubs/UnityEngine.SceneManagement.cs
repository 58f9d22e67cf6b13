// Stand-in for Unity's UnityEngine.SceneManagement: the build order, the active scene and loading
// by index. The host that plays Unity's part gives the build order and lays each loaded scene out.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>
        /// The scenes' names by build index.
        /// </summary>
        public static string[] scenesInBuild = new string[0];

        /// <summary>
        /// The host's layout of a scene: makes its objects and wires their fields.
        /// </summary>
        public static Action<Scene> build;

        static Scene active;
        static int? pending;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// The scene is swapped in once the current frame is over.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        internal static void Swap()
        {
            if (pending is not int index)
                return;
            pending = null;
            active = new Scene { name = scenesInBuild[index], buildIndex = index };
            Console.WriteLine("scene: " + active.name);
            Engine.Load(() => build(active));
        }
    }
}
