/*
 * Edits a server's NTP time-sync mode, host name and update interval. Load clones the server,
 * copies the mode and host, rebuilds the list of mode choices and splits the stored interval into
 * a number and one of three units. Save turns that number and unit back into a TimeSpan and writes
 * all three settings onto the server it is given. Both validation rules hold only in Custom mode.
 * Each property setter calls Update only when its value actually changes.
 */
namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Properties;
    using CentralServer;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;

    public class NtpServerViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// The candidate units passed to DetermineInterval in Load when it splits the stored
        /// interval into a number and a unit.
        /// </summary>
        public readonly List<IntervalUnit> IntervalUnits;
        private int _interval;
        private IntervalUnit _intervalUnit;
        private CentralServer.Server.NtpMode _ntpMode;
        private string _ntpServer;
        private CentralServer.Server _resource;

        public NtpServerViewModel()
        {
            this.IntervalUnits = new List<IntervalUnit> { IntervalUnit.Days, IntervalUnit.Hours, IntervalUnit.Minutes };
            // A blank server stands in until Load replaces it with a clone, so IsCentral and Save
            // have an object to compare against before any load.
            this._resource = new CentralServer.Server();
            this.NtpModes = new BindingList<CentralServer.Server.NtpMode>();
            // Interval is only checked in Custom mode, the only one that shows it. Total seconds must lie
            // within 30 to 31622400 (366 days), so 2 Hours (7200) passes and 20 Minutes at 1 would
            // not.
            base.AddValidationRule<NtpServerViewModel, int>(() => this.Interval, () => this, x => ((this.NtpMode != CentralServer.Server.NtpMode.Custom) || ((IntervalUnitHelpers.GetIntervalSeconds(this._interval, this._intervalUnit) >= 30) && (IntervalUnitHelpers.GetIntervalSeconds(this._interval, this._intervalUnit) <= 31622400))), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat, new object[0]));
            // A null host is passed on as an empty string, so the host-name check never receives
            // null.
            base.AddValidationRule<NtpServerViewModel, string>(() => this.NtpServer, () => this, x => ((x.NtpMode != CentralServer.Server.NtpMode.Custom) || Garvanex.Infrastructure.Validation.ValidationHelpers.IsValidHostName(x.NtpServer ?? "")), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat, new object[0]));
        }

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            this._resource = (CentralServer.Server)resource.Clone();
            this.NtpMode = this._resource.NtpServerMode;
            this.NtpServer = this._resource.NtpServer;
            // The list is cleared and refilled inside the suspension scope returned by the helper,
            // and that scope ends when the using block exits.
            using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents<CentralServer.Server.NtpMode>(this.NtpModes, true))
            {
                this.NtpModes.Clear();
                // A central server gets only Disabled and Custom. Every other server also gets
                // FromParent, placed between the two.
                if (this._resource.IsCentral())
                {
                    this.NtpModes.Add(CentralServer.Server.NtpMode.Disabled);
                    this.NtpModes.Add(CentralServer.Server.NtpMode.Custom);
                }
                else
                {
                    this.NtpModes.Add(CentralServer.Server.NtpMode.Disabled);
                    this.NtpModes.Add(CentralServer.Server.NtpMode.FromParent);
                    this.NtpModes.Add(CentralServer.Server.NtpMode.Custom);
                }
            }
            // Total seconds are rounded to an int, so 7200.4 becomes 7200. The results go straight
            // into the backing fields, which skips the setters and their Update calls.
            IntervalUnitHelpers.DetermineInterval((int)Math.Round(this._resource.NtpServerUpdateInterval.TotalSeconds), this.IntervalUnits, out this._interval, out this._intervalUnit);
            base.ResetChanges();
            base.UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            // Unlike the bookmark page, this writes directly onto the resource passed in, and only
            // when that object is not this page's own clone.
            if (!ReferenceEquals(resource, this._resource))
            {
                CentralServer.Server server = (CentralServer.Server)resource;
                server.NtpServer = this.NtpServer;
                server.NtpServerMode = this.NtpMode;
                // For example, Interval 2 with unit Hours gives 7200 seconds, which is stored as a
                // two-hour TimeSpan.
                server.NtpServerUpdateInterval = TimeSpan.FromSeconds(IntervalUnitHelpers.GetIntervalSeconds(this.Interval, this.IntervalUnit));
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Interval
        {
            get => 
                this._interval;
            set
            {
                // SetField reports whether the stored value changed, so assigning the same number
                // does not trigger Update.
                if (PropertyChangedNotifier.SetField<int>(ref this._interval, value))
                {
                    base.Update();
                }
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public IntervalUnit IntervalUnit
        {
            get => 
                this._intervalUnit;
            set
            {
                if (PropertyChangedNotifier.SetField<IntervalUnit>(ref this._intervalUnit, value))
                {
                    base.Update();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsCentral =>
            ((this._resource != null) && this._resource.IsCentral());

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public CentralServer.Server.NtpMode NtpMode
        {
            get => 
                this._ntpMode;
            set
            {
                if (PropertyChangedNotifier.SetField<CentralServer.Server.NtpMode>(ref this._ntpMode, value))
                {
                    base.Update();
                }
            }
        }

        public BindingList<CentralServer.Server.NtpMode> NtpModes { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string NtpServer
        {
            get => 
                this._ntpServer;
            set
            {
                if (PropertyChangedNotifier.SetField<string>(ref this._ntpServer, value))
                {
                    base.Update();
                }
            }
        }
    }
}
