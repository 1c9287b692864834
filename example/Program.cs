/*
 * Builds an in-memory installer session from command-line feature descriptions, runs the
 * final-install-list custom action on it, and prints the action's result followed by the summary
 * text it stored in the FINAL_INSTALL_DIALOG property.
 */
using System;
using FinalInstallListCustomAction;
using Microsoft.Deployment.WindowsInstaller;

namespace Example
{
    /// <summary>
    /// Plays the installer: each argument is a feature written Name:CurrentState:RequestState.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            var session = new Session();

            foreach (var arg in args)
            {
                // An argument with fewer than three parts throws IndexOutOfRangeException, and a
                // state name that InstallState lacks makes Enum.Parse throw.
                var parts = arg.Split(':');
                session.Features.Add(new FeatureInfo
                {
                    Name = parts[0],
                    CurrentState = (InstallState)Enum.Parse(typeof(InstallState), parts[1]),
                    RequestState = (InstallState)Enum.Parse(typeof(InstallState), parts[2])
                });
            }

            Console.WriteLine(CustomActions.PopulateFinalInstallList(session));
            Console.Write(session["FINAL_INSTALL_DIALOG"]);
        }
    }
}
