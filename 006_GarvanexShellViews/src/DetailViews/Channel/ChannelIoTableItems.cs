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

    /// <summary>
    /// A row of a contact of type TIo.
    /// </summary>
    public abstract class ChannelIoTableItem<TIo> : ChannelIoTableItem where TIo : ChannelDigitalIo<TIo>
    {
        private readonly TIo _io;

        protected ChannelIoTableItem(TIo io)
        {
            _io = io;
        }

        public override int Id => _io.Id;

        public override string Title
        {
            get { return _io.Title; }
            set { _io.Title = value; }
        }

        public override bool IsEnabled
        {
            get { return _io.IsEnabled; }
            set { _io.IsEnabled = value; }
        }
    }

    public class InputsTableItem : ChannelIoTableItem<ChannelDigitalInput>
    {
        public InputsTableItem(ChannelDigitalInput input) : base(input)
        {
        }
    }

    public class OutputsTableItem : ChannelIoTableItem<ChannelDigitalOutput>
    {
        public OutputsTableItem(ChannelDigitalOutput output) : base(output)
        {
        }
    }
}
