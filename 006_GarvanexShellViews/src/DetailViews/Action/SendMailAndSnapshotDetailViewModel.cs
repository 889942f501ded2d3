/*
 * Edits a "send mail and snapshot" action, covering the mail fields and the overlay settings for
 * the attached snapshot. Load unpacks the action's encoded MailData into backing fields, fills in
 * defaults, then resets change tracking so the loaded values become the baseline. Each property
 * setter goes through PropertyChangedNotifier.SetField and calls Update only when SetField returns
 * true. Save packs the current values back into a MailData and encodes it onto the action. The
 * nested font comparer is used by change tracking on SubtitlesFont.
 */
#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using System.Linq;
using CentralServer;

#endregion Using Directives

namespace Garvanex.Shell.Views.DetailViews.Action
{
    #region Using Directives

    using System;
    using System.Collections;

    #endregion Using Directives

    /// <summary>
    /// Two validation rules are added in the constructor: one on To, and one on SubtitlesText that
    /// applies only while subtitles are enabled.
    /// </summary>
    public class SendMailAndSnapshotDetailViewModel : ActionDetailViewModel
    {

        private string _attachmentFilename;

        private MailAttacmentModes _attachmentMode;

        private string _body;

        private bool _isExternalDataOverlayEnabled;

        private bool _isSubtitlesEnabled;

        private bool _isVcaObjectsOverlayEnabled;

        private string _subject;

        private Color _subtitlesBackgroundColor;

        private Font _subtitlesFont;

        private Color _subtitlesForegroundColor;

        private MailAttacmentOverlayPositionType _subtitlesPosition;

        private Color _subtitlesShadowColor;

        private string _subtitlesText;

        private string _to;

        /// <summary>
        /// Built once in the constructor and never replaced. Load also uses it as the set of
        /// attachment modes it accepts.
        /// </summary>
        private readonly List<ILookupEntry<MailAttacmentModes>> _mailAttachmentModes;

        public SendMailAndSnapshotDetailViewModel() : base(ActionTypes.SendMailAndSnapshotAction)
        {

            // Every value of MailAttacmentModes is taken, members below zero are dropped, and the
            // rest become lookup entries.
            _mailAttachmentModes =
                new List<ILookupEntry<MailAttacmentModes>>( ((MailAttacmentModes[])Enum.GetValues( typeof(MailAttacmentModes)) )
                    .Where( x=> x >= (MailAttacmentModes)0 ).ToLookupEntries() );


            // To fails validation when it is null, empty or only whitespace. The error format
            // string is passed to string.Format with no arguments.
            AddValidationRule( () => To, () => this, x => !string.IsNullOrWhiteSpace(x.To), x => string.Format( Resources.GenericValidation_FieldIsEmpty_ErrorFormat ) );

            // When IsSubtitlesEnabled is false the rule passes whatever SubtitlesText holds. When
            // it is true, a blank text fails.
            AddValidationRule( () => SubtitlesText, () => this, x => !IsSubtitlesEnabled || !string.IsNullOrWhiteSpace( x.SubtitlesText ), x => string.Format( Resources.GenericValidation_FieldIsEmpty_ErrorFormat ) );
        }

        /// <summary>
        /// Saved as MailData.AttachmentTitle and read back from it in Load.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public string AttachmentFilename
        {
            get { return _attachmentFilename; }
            set
            {
                // If SetField returns false, the setter returns before Update, so Update is
                // skipped. All the other setters in this class follow the same pattern.
                if ( !PropertyChangedNotifier.SetField( ref _attachmentFilename, value ) )
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public string Body
        {
            get { return _body; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _body, value ) )
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public bool IsExternalDataOverlayEnabled
        {
            get { return _isExternalDataOverlayEnabled; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _isExternalDataOverlayEnabled, value ) )
                    return;

                Update();
            }
        }

        /// <summary>
        /// Has no field of its own in MailData. Load sets it to true when OverlayText is non-empty.
        /// Save writes a null OverlayText when it is false, so the subtitle text is dropped on
        /// save.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public bool IsSubtitlesEnabled
        {
            get { return _isSubtitlesEnabled; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _isSubtitlesEnabled, value ) )
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public bool IsVcaObjectsOverlayEnabled
        {
            get { return _isVcaObjectsOverlayEnabled; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _isVcaObjectsOverlayEnabled, value ) )
                    return;

                Update();
            }
        }

        /// <summary>
        /// Load replaces any stored value that is not in MailAttachmentModes with RSS.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public MailAttacmentModes MailAttachmentMode
        {
            get { return _attachmentMode; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _attachmentMode, value ) )
                    return;

                Update();
            }
        }

        /// <summary>
        /// Returns the list built in the constructor, so every call gets the same instance.
        /// </summary>
        public IList<ILookupEntry<MailAttacmentModes>> MailAttachmentModes
        {
            get { return _mailAttachmentModes; }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public string Subject
        {
            get { return _subject; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _subject, value ) )
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public Color SubtitlesBackgroundColor
        {
            get { return _subtitlesBackgroundColor; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _subtitlesBackgroundColor, value ) )
                    return;

                Update();
            }
        }

        /// <summary>
        /// Change tracking uses FontEqualityComparer here, so two Font objects with the same Name
        /// and SizeInPoints count as unchanged.
        /// </summary>
        [TrackChanges(typeof(FontEqualityComparer)
        )]
        [NotifyPropertyChanged( false
        )]
        public Font SubtitlesFont
        {
            get { return _subtitlesFont; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _subtitlesFont, value ) )
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public Color SubtitlesForegroundColor
        {
            get { return _subtitlesForegroundColor; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _subtitlesForegroundColor, value ) )
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public MailAttacmentOverlayPositionType SubtitlesPosition
        {
            get { return _subtitlesPosition; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _subtitlesPosition, value ) )
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public Color SubtitlesShadowColor
        {
            get { return _subtitlesShadowColor; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _subtitlesShadowColor, value ) )
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public string SubtitlesText
        {
            get { return _subtitlesText; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _subtitlesText, value ) )
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false
        )]
        public string To
        {
            get { return _to; }
            set
            {
                if ( !PropertyChangedNotifier.SetField( ref _to, value ) )
                    return;

                Update();
            }
        }

        /// <summary>
        /// An existing action of another type returns here with no changes. base.Load is not called
        /// and the fields keep their previous values.
        /// </summary>
        public override void Load( ICSObject resource, ObjectResult response )
        {
            CentralServer.Action myAction = (CentralServer.Action) resource;

            if ( !resource.IsNew() && myAction.ActionType != MyActionType )
                return;

            base.Load( resource, response );

            // A new resource whose type is not MyActionType starts from a default MailData, so it
            // is not decoded.
            MailData mailData = myAction.ActionType == MyActionType ? myAction.DecodeAsMailData() : new MailData();

            // Fills a missing font name with the default WinForms control font, so the Font
            // constructor below has a name to use.
            if ( string.IsNullOrEmpty( mailData.OverlayFont ) )
                mailData.OverlayFont = System.Windows.Forms.Control.DefaultFont.Name;

            // Zero or negative sizes become 12. For example, an OverlayFontSize of 0 loads as a
            // 12-point font.
            if ( mailData.OverlayFontSize <= 0 )
                mailData.OverlayFontSize = 12;

            // Guards against stored modes that are filtered out or unknown, such as a negative
            // member. This keeps the bound lookup on an entry it can show.
            if ( !_mailAttachmentModes.Select( x=>x.Key ).Contains( mailData.AttacmentMode ) )
                mailData.AttacmentMode = MailAttacmentModes.RSS;

            // Writes the backing fields directly, bypassing the setters. This avoids an Update and
            // a change notification for each field during the load.
            _subject = mailData.Subject;
            _to = mailData.To;
            _attachmentMode = mailData.AttacmentMode;
            _body = mailData.Body;

            _attachmentFilename = mailData.AttachmentTitle;
            // Subtitles count as enabled exactly when overlay text is present, which mirrors how
            // Save writes null text when they are disabled.
            _isSubtitlesEnabled = !string.IsNullOrEmpty( mailData.OverlayText );
            _subtitlesText = mailData.OverlayText;
            _subtitlesPosition = mailData.OverlayPosition;

            // Colors are stored as signed ints and reinterpreted as uint before conversion. For
            // example, -1 becomes 4294967295. Save reverses this with an int cast of ToRgba.
            _subtitlesBackgroundColor = Infrastructure.Utililities.ColorTools.FromRgba( (uint) mailData.OverlayBackground ).ToNamedColor();
            _subtitlesShadowColor = Infrastructure.Utililities.ColorTools.FromRgba( (uint) mailData.OverlayShadow ).ToNamedColor();
            _subtitlesForegroundColor = Infrastructure.Utililities.ColorTools.FromRgba( (uint) mailData.OverlayForeground ).ToNamedColor();
            // A new Font is built from the name and integer size. Its SizeInPoints is what Save
            // later truncates back to an int.
            _subtitlesFont = new Font( mailData.OverlayFont, (float) mailData.OverlayFontSize );

            // Each flag maps to one boolean, and Save rebuilds Flags from the same two booleans.
            _isExternalDataOverlayEnabled = mailData.Flags.HasFlag( ExportSnapshotFlags.AppendExternalData );
            _isVcaObjectsOverlayEnabled = mailData.Flags.HasFlag( ExportSnapshotFlags.IncludeObjectOverlay );

            // Must follow the direct field writes so the loaded values are the baseline for change
            // tracking. UpdateState runs once at the end.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// base.Save runs first, and then this type's MailData is encoded onto the same action
        /// object.
        /// </summary>
        public override void Save( ICSObject resource, UpdateRequest request )
        {
            base.Save( resource, request );
            CentralServer.Action myAction = (CentralServer.Action) resource;

            // Font size is truncated to whole points. For example, 10.5pt is saved as 10 and loads
            // back as a 10-point font. Flags is 0 when both overlays are off.
            ParameterHelper.Encode( new MailData
            {
                AttacmentMode = MailAttachmentMode,
                Body = Body,
                Subject = Subject,
                To = To,
                AttachmentTitle = AttachmentFilename,
                OverlayPosition = SubtitlesPosition,
                OverlayBackground = (int) SubtitlesBackgroundColor.ToRgba(),
                OverlayForeground = (int) SubtitlesForegroundColor.ToRgba(),
                OverlayShadow = (int) SubtitlesShadowColor.ToRgba(),
                OverlayFont = SubtitlesFont.Name,
                OverlayFontSize = (int) SubtitlesFont.SizeInPoints,
                OverlayText = IsSubtitlesEnabled ? SubtitlesText : null,
                
                Flags = 
                    (IsVcaObjectsOverlayEnabled ? ExportSnapshotFlags.IncludeObjectOverlay : 0) |
                    (IsExternalDataOverlayEnabled ? ExportSnapshotFlags.AppendExternalData : 0)
            }, myAction );
        }

        /// <summary>
        /// GetTarget may return null, and the null-conditional then passes null to string.Format,
        /// which formats it as an empty string.
        /// </summary>
        protected override string GenerateTitle()
        {
            string myTarget = GetTarget()?.Title;
            string myTitle = MyActionType.GetDisplayName();

            return string.Format( Resources.SendMailActionDetailViewModel_GenerateTitle_Format, myTarget, myTitle );
        }

        #region Nested Types

        /// <summary>
        /// Compares Font objects by Name and SizeInPoints through a configurable EqualityComparer.
        /// SubtitlesFont's TrackChanges attribute refers to it by type.
        /// </summary>
        private class FontEqualityComparer : IEqualityComparer
        {
            private readonly EqualityComparer _comparer;

            public FontEqualityComparer()
            {
                _comparer = new EqualityComparer();
                // The Font configuration is cleared before the two properties are added, so the
                // comparison is set up only from these calls.
                _comparer.Clear<Font>();
                _comparer.GetComparer<Font>().AddProperty( "Name" );
                _comparer.GetComparer<Font>().AddProperty( "SizeInPoints" );
            }

            #region IEqualityComparer Members

            /// <summary>
            /// Both interface members delegate to the configured comparer, so equality and hashing
            /// use the same property set.
            /// </summary>
            bool IEqualityComparer.Equals( object x, object y )
            {
                return _comparer.Equals( x, y );
            }

            int IEqualityComparer.GetHashCode( object obj )
            {
                return _comparer.GetHashCode( obj );
            }

            #endregion IEqualityComparer Members
        }

        #endregion Nested Types

    }

}
