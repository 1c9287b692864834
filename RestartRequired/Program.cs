/*
 * Ignores any arguments and ends the process at once with exit code zero.
 */
using System;

namespace RestartRequired
{
    class Program
    {
        static void Main(string[] args) =>
            Environment.Exit(0);
    }
}
