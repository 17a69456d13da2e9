/*
 * Plain data holders passed to the item builders: one carries a row's label text, the other the
 * texts for the message and mode column headers.
 */
using JetBrains.Annotations;
using T9560Programmer.Bll.DeviceConfiguration;

namespace T9560Programmer.Controls.Builders
{
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class ConfigurationItemControlData
    {
        public string Label { [UsedImplicitly] get; set; }

        public string RequireValidationText { get; set; }
    }

    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class ConfigurationHeaderData
    {
        public string MessageHeader { [UsedImplicitly] get; set; }

        public string ModeHeader { [UsedImplicitly] get; set; }
    }
}
