/*
 * Holds the Text payload of data-source events on top of the shared event fields in
 * EventDetailViewModel. The base is fixed to the DataSource event type. Load decodes Text from the
 * event's data, and Save writes it back after the base has saved. The generated title combines the
 * source's title with the event type's display name.
 */
namespace Garvanex.Shell.Views.DetailViews.Event;

using System;
using Garvanex.Controls;
using Garvanex.Data;
using CentralServer;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Validation;

public class DataSourceEventDetailViewModel : EventDetailViewModel
{
    #region MyRegion

    #region Constructors

    public DataSourceEventDetailViewModel()
        : base(EventTypes.DataSource, UseOption.Required)
    {
        Validation = ValidationType.ValidateOnUpdate | ValidationType.ValidateOnStateChanged;
        // Fails when Text is null or empty.
        AddValidationRule(() => Text, () => this,
            x => !String.IsNullOrEmpty(Text),
            x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
    }

    #endregion

    #region Properties

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public string Text
    {
        get { return _text; }
        set
        {
            // SetField returns false when the value is unchanged, so Update is skipped in that
            // case.
            if (!PropertyChangedNotifier.SetField(ref _text, value)) return;
            Update();
        }
    }

    #endregion

    #region Methods

    public override void Load(ICSObject resource, ObjectResult response)
    {
        Event e = (Event)resource;
        // An existing event of a different type is left untouched, and the base Load is skipped. A
        // new event is always loaded.
        if (!e.IsNew() && e.EventType != MyEventType)
        {
            return;
        }

        base.Load(resource, response);

        // A new event of another type starts from a fresh DataSourceEventData instead of decoding
        // its data.
        DataSourceEventData edata = e.EventType == MyEventType ? e.DecodeAsDataSourceEventData() : new DataSourceEventData();
        _text = edata.Text;

        // _text is assigned directly, bypassing the setter, and ResetChanges then clears tracking,
        // so the loaded value does not count as an edit.
        ResetChanges();
        Update();
    }

    public override void Save(ICSObject resource, UpdateRequest request)
    {
        base.Save(resource, request);

        Event e = (Event)resource;

        ParameterHelper.Encode(new DataSourceEventData()
        {
            Text = Text
        }, e);
    }

    protected override string GenerateTitle()
    {
        var source = GetSource();
        // With no source, sourcename is null and string.Format leaves that slot empty.
        string sourcename = source?.Title;
        string eventtype = MyEventType.GetDisplayName();
        return string.Format(Resources.DataSourceEventDetailViewModel_GenerateTitle_Format, sourcename, eventtype);
    }

    #endregion

    #region Fields

    private string _text;

    #endregion

    #endregion
}
