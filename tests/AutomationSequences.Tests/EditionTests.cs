/*
 * Checks, for each edition name given to HostApplication.Create, which FeatureOptions a new
 * ComponentWrapper reports for visual sequences, macros and snippets.
 */
using Host;
using Vector.CANalyzer.AutomationSequences;
using Xunit;

namespace AutomationSequences.Tests
{
    public class EditionTests
    {
        // Job 1: the feature rights the wrapper computes for the application the host hands in.
        [Theory]
        [InlineData("full", FeatureOptions.eConfigurable, FeatureOptions.eConfigurable, FeatureOptions.eConfigurable)]
        [InlineData("readonly", FeatureOptions.eReadOnly, FeatureOptions.eReadOnly, FeatureOptions.eReadOnly)]
        [InlineData("expert", FeatureOptions.eConfigurable, FeatureOptions.eConfigurable, FeatureOptions.eNotAvailable)]
        [InlineData("pro", FeatureOptions.eConfigurable, FeatureOptions.eConfigurable, FeatureOptions.eNotAvailable)]
        [InlineData("basic", FeatureOptions.eNotAvailable, FeatureOptions.eNotAvailable, FeatureOptions.eNotAvailable)]
        public void FeatureOptionsFollowTheEdition(string edition, FeatureOptions visualSequences, FeatureOptions macros, FeatureOptions snippets)
        {
            // A fresh wrapper per case, so its rights come only from the edition: expert and pro
            // make visual sequences and macros configurable but snippets unavailable, basic makes
            // all three unavailable, and readonly makes all three read-only.
            ComponentWrapper wrapper = new ComponentWrapper(HostApplication.Create(edition, "."));
            Assert.Equal(visualSequences, wrapper.VisualSequenceOptions);
            Assert.Equal(macros, wrapper.MacroOptions);
            Assert.Equal(snippets, wrapper.SnippetOptions);
        }
    }
}
