// Stand-in for the Unity player (host): the program's start. It does the host's part and no more.
using System;

namespace UnityEngine
{
    public static class Player
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
