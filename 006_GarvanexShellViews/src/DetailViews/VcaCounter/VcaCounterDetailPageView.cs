/*
 * Wires the designer-built title box, channel and counter pickers and reload button to a
 * VcaCounterDetailViewModel, but only once the base view raises ViewModelBinding. The title binds
 * both ways, while channel and counter are one-way displays whose side buttons run view model
 * commands. Captions are then copied into the view model's FieldNames and a property error manager
 * is registered over it.
 */
using System;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.VcaCounter
{
    public partial class VcaCounterDetailPageView : DetailPageView
    {
        public VcaCounterDetailPageView()
        {
            InitializeComponent();
            ViewModelType = typeof(VcaCounterDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast needs ViewModel to be a VcaCounterDetailViewModel or a subclass such as
            // ZoneVcaCounterDetailViewModel, otherwise it throws.
            var vm = (VcaCounterDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title);
            // A ParentId of 0 shows Resources.None; any other id is shown through the resource
            // display-name formatter.
            ControlBindings.AddOneWayBinding(_channel.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.ParentId, x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // The icon is looked up from the session cache only for a nonzero ParentId; 0 clears
            // the image.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_channel.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.ParentId, x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);
            ControlBindings.AddCommandBinding(_channel.GarvanexIconTextEditButton.SimpleButton, vm, x => x.SelectChannelIdCommand);
            // A null counter shows Resources.None, otherwise its Title.
            ControlBindings.AddOneWayBinding(_vcaCounter.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.VcaCounter, x => x == null ? Resources.None : x.Title);
            ControlBindings.AddCommandBinding(_vcaCounter.GarvanexIconTextEditButton.SimpleButton, vm, x => x.SelectCounterCommand);
            ControlBindings.AddCommandBinding(_reload, vm, x => x.GetCameraDataCommand);
            vm.FieldNames["Title"] = _title.Caption;
            vm.FieldNames["ParentId"] = _channel.Caption;
            vm.FieldNames["VcaCounter"] = _vcaCounter.Caption;
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
