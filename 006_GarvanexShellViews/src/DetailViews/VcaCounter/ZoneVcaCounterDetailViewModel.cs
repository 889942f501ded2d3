/*
 * Variant of the counter detail view model that takes its counter list from the parent context's
 * ChannelVcaCounters instead of loading camera data itself. Channel selection can never run here,
 * so the channel stays as set.
 */
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.VcaCounter
{
    public class ZoneVcaCounterDetailViewModel : VcaCounterDetailViewModel
    {
        protected override bool CanExecuteGetCameraDataCommand()
        {
            return ParentViewModel.Context.ChannelVcaCounters != null;
        }

        protected override void ExecuteGetCameraDataCommand(bool ignoreErrors)
        {
            // Clearing first makes the list mirror the context; a null context list leaves it
            // empty.
            VcaCounters.Clear();
            if (ParentViewModel.Context.ChannelVcaCounters != null)
            {
                VcaCounters.AddRange(ParentViewModel.Context.ChannelVcaCounters);
            }
            // An existing counter with an Id is kept; otherwise the first entry is chosen, or null
            // when the list is empty.
            if (VcaCounter == null || string.IsNullOrEmpty(VcaCounter.Id))
            {
                VcaCounter = VcaCounters.FirstOrDefault();
            }
            Update();
        }

        protected override bool CanExecuteSelectChannelIdCommand()
        {
            return false;
        }

        /// <summary>
        /// Each HardCommand pairs this class's can-execute overrides with the execute methods.
        /// </summary>
        protected override void InitializeCommands()
        {
            SetCommand(x => x.SelectChannelIdCommand, new HardCommand(ExecuteSelectChannelIdCommand, CanExecuteSelectChannelIdCommand));
            SetCommand(x => x.SelectCounterCommand, new HardCommand(ExecuteSelectCounterCommand, CanExecuteSelectCounterCommand));
        }
    }
}
