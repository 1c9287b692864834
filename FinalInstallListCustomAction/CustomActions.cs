/*
 * Builds a bulleted summary of the features that are about to be newly installed and stores it in
 * a session property for a dialog to show. PopulateFinalInstallList sorts the session's features
 * and keeps only those being newly installed locally. It maps each kept name to display text
 * through DescriptionForFeatureName and writes the results one per line.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Deployment.WindowsInstaller;

namespace FinalInstallListCustomAction
{
    public class CustomActions
    {
        [CustomAction]
        public static ActionResult PopulateFinalInstallList(Session session)
        {
            var finalList = new StringBuilder();

            var features = session.Features.ToList();

            // Culture-sensitive sort by feature name, so the summary lists features in a
            // stable alphabetical order regardless of how the session enumerates them.
            features.Sort((feature1, feature2) => feature1.Name.CompareTo(feature2.Name));

            foreach (var feature in features)
            {
                // Only features moving from not installed to a local install are listed, so
                // features already present or being removed are skipped.
                if (feature.CurrentState == InstallState.Absent &&
                       feature.RequestState == InstallState.Local)
                {
                    try
                    {
                        // A null description hides the feature. An exception while describing one
                        // feature drops only that entry and does not fail the action.
                        var description = DescriptionForFeatureName(feature.Name);

                        if (description != null)
                        {
                            description = " * " + description;
                            finalList.AppendFormat("{0}\n", description);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // The property is set even when nothing qualifies, and the action reports success
            // because errors inside the loop are swallowed.
            session["FINAL_INSTALL_DIALOG"] = finalList.ToString();

            return ActionResult.Success;
        }

        /// <summary>
        /// Exact names get fixed text, names with either prefix return null so they are hidden, and
        /// any other name passes through unchanged, so a feature named Foo is shown as " * Foo".
        /// </summary>
        public static string DescriptionForFeatureName(string featureName)
        {
            if (featureName == "PreRollPost")
                return "PreRollPost";

            if (featureName == "TandbergDrivers")
                return "Drivers for a Tandberg LTO Drive";

            if (featureName == "HPDrivers")
                return "Drivers for a HP LTO Drive";

            if (featureName == "UnitexUSBDriver")
                return "Driver for the Unitex LTO 60 USB Device";

            if (featureName == "IBMSpectrumArchive")
                return "IBM Spectrum Archive Single Drive Edition";

            if (featureName == "IBM LTFS Tools 1.1.1.1")
                return "IBM LTFS Tools";

            if (featureName == "HPStoreOpenStandal")
                return "HP StoreOpen Management Software";

            if (featureName.StartsWith("HP_"))
                return null;

            if (featureName.StartsWith("Tandberg_Win"))
                return null;

            return featureName;
        }
    }
}
