/*
 * Edits an SNMP trap action's community, host, message, port and trap OID, all held in one
 * SnmpTrapData object that the public properties read and write through. The constructor registers
 * validation rules for host and port and tracks changes on each of the five fields. Load puts the
 * decoded data from the action in place, or an empty object, and then resets tracked changes. Save
 * lets the base class write first and then encodes the same object onto the action.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Validation;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Shell.Views.DetailViews.Action;

namespace Garvanex.Shell.Views.DetailViews.Action
{

  [UsedImplicitly]
  public class SnmpTrapActionDetailViewModel : ActionDetailViewModel
  {

    /// <summary>
    /// Load swaps this object out, so every property returns values from whichever object is
    /// current.
    /// </summary>
    private SnmpTrapData _data;

    public SnmpTrapActionDetailViewModel()
      : base( ActionTypes.SnmpTrapAction, UseOption.Optional )
    {
      _data = new SnmpTrapData();

      // A host that is null, empty or only whitespace fails.
      AddValidationRule(
        () => Host, () => this, x => !string.IsNullOrWhiteSpace( x.Host ),
        x => Properties.Resources.SendHttpRequestActionDetailViewModel_HostField_Error
      );

      AddValidationRule(
        () => Port, () => this, x => x.Port.IsValidPort(),
        x => Properties.Resources.SendHttpRequestActionDetailViewModel_PortField_Error
      );

      // These lambdas read the _data field each time they run, so they follow the object that Load
      // puts in place.
      TrackChanges( () => _data.Community );
      TrackChanges( () => _data.Host );
      TrackChanges( () => _data.Message );
      TrackChanges( () => _data.Port );
      TrackChanges( () => _data.TrapOid );
    }

    #region Properties

    public string Community
    {
      get { return _data.Community; }
      [UsedImplicitly]
      set { SetProperty2( () => _data.Community, x => _data.Community = x, value, nameof( Community ) ); }
    }

    public string Host
    {
      get { return _data.Host; }
      [UsedImplicitly]
      set { SetProperty2( () => _data.Host, x => _data.Host = x, value, nameof( Host ) ); }
    }

    public string Message
    {
      get { return _data.Message; }
      [UsedImplicitly]
      set { SetProperty2( () => _data.Message, x => _data.Message = x, value, nameof( Message ) ); }
    }

    public int    Port
    {
      get { return _data.Port; }
      [UsedImplicitly]
      set { SetProperty2( () => _data.Port, x => _data.Port = x, value, nameof( Port ) ); }
    }

    public string TrapOid
    {
      get { return _data.TrapOid; }
      [UsedImplicitly]
      set { SetProperty2( () => _data.TrapOid, x => _data.TrapOid = x, value, nameof( TrapOid ) ); }
    }

    #endregion Properties

    #region Methods

    public override void Load( ICSObject resource, ObjectResult response )
    {
      var action = (CentralServer.Action) resource;
      // An existing action of another type returns here before base.Load, leaving both the base
      // state and _data unchanged; a new resource of any type goes on.
      if ( !resource.IsNew() && action.ActionType != this.MyActionType )
      {
        return;
      }

      base.Load( resource, response );

      // A new action of another type gets empty SnmpTrapData, while an action whose type matches
      // has its stored parameters decoded.
      _data = action.ActionType == this.MyActionType
                ? action.DecodeAsSnmpTrapData()
                : new SnmpTrapData();
      // Runs only after _data is replaced, so the reset and the state update both see the loaded
      // values.
      ResetChanges();
      UpdateState();
    }

    public override void Save( ICSObject resource, UpdateRequest request )
    {
      // The base fields are written first, then the SNMP fields are encoded onto the same action
      // object.
      base.Save( resource, request );
      var action = (CentralServer.Action) resource;
      ParameterHelper.Encode( _data, action );
    }

    protected override string GenerateTitle()
    {
      // With no target, actionName is null, and string.Format renders it as empty text.
      string actionName = GetTarget()?.Title;
      string actionType = MyActionType.GetDisplayName();
      return string.Format(
        Properties.Resources.SnmpTrapActionDetailViewModel_GenerateTitle_Format,
        actionName, actionType, Host, Port
      );
    }

    #endregion Methods
  }
}
