using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// A row of the table of a channel's digital inputs or outputs: the contact as the channel
    /// keeps it and the state the device reports of it. The row's name and use are the contact's,
    /// so an edit applied to the row is the channel's.
    /// </summary>
    public abstract class ChannelIoTableItem
    {
        public abstract int Id { get; }

        public abstract string Title { get; set; }

        public abstract bool IsEnabled { get; set; }

        public DeviceDigitalState.States State { get; set; }
    }

    public class InputsTableItem : ChannelIoTableItem
    {
        private readonly ChannelDigitalInput _input;

        public InputsTableItem(ChannelDigitalInput input)
        {
            _input = input;
        }

        public override int Id => _input.Id;

        public override string Title
        {
            get { return _input.Title; }
            set { _input.Title = value; }
        }

        public override bool IsEnabled
        {
            get { return _input.IsEnabled; }
            set { _input.IsEnabled = value; }
        }
    }

    public class OutputsTableItem : ChannelIoTableItem
    {
        private readonly ChannelDigitalOutput _output;

        public OutputsTableItem(ChannelDigitalOutput output)
        {
            _output = output;
        }

        public override int Id => _output.Id;

        public override string Title
        {
            get { return _output.Title; }
            set { _output.Title = value; }
        }

        public override bool IsEnabled
        {
            get { return _output.IsEnabled; }
            set { _output.IsEnabled = value; }
        }
    }
}
