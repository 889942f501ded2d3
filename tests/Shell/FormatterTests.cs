/*
 * Checks the formatters of a FormatterCollection by formatting values with FormatWith. Resource
 * ids are formatted through a live session, enum values through their Display attribute, and time
 * spans on their own. Only the resource test needs a session; it sets one on Globals for its run
 * and puts the previous one back afterwards.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The shell's formatters, as the tables and editors show values through them.
    /// </summary>
    public class FormatterTests
    {
        /// <summary>
        /// Rules carries a Display name from the shell's resources, while Plain has none, so both
        /// lookup paths are covered.
        /// </summary>
        private enum Page
        {
            [Display(ResourceType = typeof(Garvanex.Shell.Properties.Resources), Name = "ViewType_EventActionRules")]
            Rules,
            Plain,
        }

        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own collection.
        /// </summary>
        private readonly FormatterCollection _formatters = new FormatterCollection();

        [Fact]
        public void ResourceIdsShowTheCachedTitleOrTheMissingTitleWithTheId()
        {
            // The current session is kept so the finally block can restore it for the tests that
            // follow.
            GarvanexSession previous = Globals.CurrentSession;
            Globals.CurrentSession = GarvanexSession.Open(new GarvanexConnection("formatter-test", "admin", "garvanex"));
            // The folder formatter lists the folders through the shared collection, as in the program.
            Globals.Formatters = _formatters;
            try
            {
                Assert.Equal("Central server", SystemId.BuiltInCentralServerId.FormatWith(_formatters.ResourceDisplayNameFormatter));
                // An id absent from the cache shows the missing title with the id in parentheses,
                // and the no-id formatter leaves the id out.
                Assert.Equal("Missing (987654)", 987654.FormatWith(_formatters.ResourceDisplayNameFormatter));
                Assert.Equal("Missing", 987654.FormatWith(_formatters.ResourceDisplayNameNoIdFormatter));
                // The built-in server sits in the system folder.
                Assert.Equal("System", SystemId.BuiltInCentralServerId.FormatWith(_formatters.ResourceFolderRelationsFormatter));
            }
            finally
            {
                Globals.CurrentSession = previous;
            }
        }

        [Fact]
        public void EnumValuesShowTheirDisplayNameFromTheResourcesElseTheirName()
        {
            Assert.Equal("Event-action rules", Page.Rules.FormatWith(_formatters.EnumDisplayNameFormatter));
            // Without a Display attribute, the enum value's name is shown.
            Assert.Equal("Plain", Page.Plain.FormatWith(_formatters.EnumDisplayNameFormatter));
        }

        [Fact]
        public void TimeSpansShowDaysOnlyWhenThereAreAndKeepTheSign()
        {
            // One day, two hours, three minutes and four seconds shows as 1d 02:03:04. Minus 90
            // minutes has no days part and keeps its minus sign.
            Assert.Equal("1d 02:03:04", new TimeSpan(1, 2, 3, 4).FormatWith(_formatters.TimespanFormatter));
            Assert.Equal("-01:30:00", TimeSpan.FromMinutes(-90).FormatWith(_formatters.TimespanFormatter));
        }
    }
}
