/*
 * Tests the final-install-list custom action on an in-memory session: each test fills the session
 * with features, runs the action, and compares the text the action left in FINAL_INSTALL_DIALOG,
 * one bulleted line per listed feature.
 */
using FinalInstallListCustomAction;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;

namespace Tests
{
    public class CustomActionsTests
    {
        private static FeatureInfo Feature(string name, InstallState current, InstallState request) =>
            new FeatureInfo { Name = name, CurrentState = current, RequestState = request };

        /// <summary>
        /// Success is asserted before the property is read, and reading a property the action never
        /// set would throw KeyNotFoundException from the session's dictionary.
        /// </summary>
        private static string Summary(params FeatureInfo[] features)
        {
            var session = new Session();
            session.Features.AddRange(features);
            Assert.Equal(ActionResult.Success, CustomActions.PopulateFinalInstallList(session));
            return session["FINAL_INSTALL_DIALOG"];
        }

        [Fact]
        public void ListsNewLocalFeaturesInNameOrder()
        {
            // HP_x64 is also newly local but is expected to be absent from the text, while
            // PreRollPost stays local and TandbergDrivers is being removed, so neither of them is
            // listed.
            Assert.Equal(" * Drivers for a HP LTO Drive\n * Zeta\n", Summary(
                Feature("Zeta", InstallState.Absent, InstallState.Local),
                Feature("HPDrivers", InstallState.Absent, InstallState.Local),
                Feature("HP_x64", InstallState.Absent, InstallState.Local),
                Feature("PreRollPost", InstallState.Local, InstallState.Local),
                Feature("TandbergDrivers", InstallState.Local, InstallState.Absent)));
        }

        [Fact]
        public void DropsAFeatureWhoseDescriptionFails()
        {
            // A null name makes the description step fail, yet the action must still return
            // Success and store an empty string.
            Assert.Equal("", Summary(Feature(null, InstallState.Absent, InstallState.Local)));
        }
    }
}
