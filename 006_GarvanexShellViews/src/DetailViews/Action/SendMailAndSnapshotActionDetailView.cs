/*
 * Lays out a send-mail-with-snapshot action page as a column of captioned fields, then binds each
 * field to a SendMailAndSnapshotDetailViewModel in OnBindViewModel. Most editors are built in
 * field initializers through three static helpers, and the constructor only adjusts sizes and adds
 * the fields. The colour and font editors have no caption of their own, so they are added inside
 * captioned wrappers. The subtitle position list is filled from the enum itself. The font binding
 * edits only the face name and keeps the point size.
 */
using System;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Data.Localization;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of the send-mail-with-snapshot action: title and channel, the mail (to, subject, body),
    /// how the snapshot is attached and under which name, the overlays drawn on it and the
    /// subtitles (text, position, colours and font).
    /// </summary>
    public class SendMailAndSnapshotActionDetailView : ActionDetailView
    {
        /// <summary>
        /// Field initializers run before the constructor and cannot use the instance, which is why
        /// Text and Check are static.
        /// </summary>
        private readonly GarvanexTextBox _title = Text("_title", "Title");
        private readonly GarvanexIconEditBox _target = new GarvanexIconEditBox { Name = "_target", Caption = "Channel", IsButtonVisible = true, IsDescriptionVisible = false };
        private readonly GarvanexTextBox _to = Text("_to", "To");
        private readonly GarvanexTextBox _subject = Text("_subject", "Subject");
        private readonly GarvanexMemoBox _body = new GarvanexMemoBox { Name = "_body", Caption = "Body", IsDescriptionVisible = false };
        private readonly GarvanexLookupEditBox _attachmentMode = new GarvanexLookupEditBox { Name = "_attachmentMode", Caption = "Attachment", IsDescriptionVisible = false };
        private readonly GarvanexTextBox _attachmentFilename = Text("_attachmentFilename", "Attachment file name");
        private readonly GarvanexCheckBox _vcaObjects = Check("_vcaObjects", "Draw the analytics objects");
        private readonly GarvanexCheckBox _externalData = Check("_externalData", "Append the external data");
        private readonly GarvanexCheckBox _subtitles = Check("_subtitles", "Subtitles");
        private readonly GarvanexTextBox _subtitlesText = Text("_subtitlesText", "Subtitles text");
        private readonly GarvanexLookupEditBox _subtitlesPosition = new GarvanexLookupEditBox { Name = "_subtitlesPosition", Caption = "Subtitles position", IsDescriptionVisible = false };
        /// <summary>
        /// These editors take a fixed width of 380 and get their captions from the wrappers built
        /// in the constructor.
        /// </summary>
        private readonly GarvanexSolidColorEdit _foreground = new GarvanexSolidColorEdit { Name = "_foreground", Width = 380 };
        private readonly GarvanexSolidColorEdit _background = new GarvanexSolidColorEdit { Name = "_background", Width = 380 };
        private readonly GarvanexSolidColorEdit _shadow = new GarvanexSolidColorEdit { Name = "_shadow", Width = 380 };
        private readonly GarvanexFontEdit _font = new GarvanexFontEdit { Name = "_font", Width = 380 };

        public SendMailAndSnapshotActionDetailView()
        {
            _target.IconTextEditProperties.ReadOnly = true;
            // Size is a struct, so each of the three boxes receives its own copy of the 380-wide
            // limit.
            _target.EditMaximumSize = _attachmentMode.EditMaximumSize = _subtitlesPosition.EditMaximumSize = new Size(380, 0);
            _body.MemoEditProperties.PreferredHeightLinesCount = 6;
            // Each colour and font editor is passed inside a wrapper from Wrap, which gives it a
            // caption like the other fields.
            AddFields(_title, _target, _to, _subject, _body, _attachmentMode, _attachmentFilename, _vcaObjects, _externalData,
                _subtitles, _subtitlesText, _subtitlesPosition, Wrap(_foreground, "Subtitles colour"), Wrap(_background, "Subtitles background"),
                Wrap(_shadow, "Subtitles shadow"), Wrap(_font, "Subtitles font"));
        }

        protected override void OnBindViewModel()
        {
            // Throws if the bound view model is not a SendMailAndSnapshotDetailViewModel.
            var viewModel = (SendMailAndSnapshotDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);
            // The channel box is read-only and shows the resource id, so a new channel is picked
            // only through ChangeTargetCommand on its button.
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);
            ControlBindings.AddBinding(_to.TextEdit, x => x.Text, viewModel, x => x.To);
            ControlBindings.AddBinding(_subject.TextEdit, x => x.Text, viewModel, x => x.Subject);
            ControlBindings.AddBinding(_body.MemoEdit, x => x.Text, viewModel, x => x.Body);
            // The lookup entries come from the view model and are set before EditValue is bound.
            LookupHelpers.BindLookupEditSource(_attachmentMode.LookUpEdit.Properties, viewModel.MailAttachmentModes);
            ControlBindings.AddBinding(_attachmentMode.LookUpEdit, x => x.EditValue, viewModel, x => x.MailAttachmentMode);
            ControlBindings.AddBinding(_attachmentFilename.TextEdit, x => x.Text, viewModel, x => x.AttachmentFilename);
            ControlBindings.AddBinding(_vcaObjects.CheckEdit, x => x.EditValue, viewModel, x => x.IsVcaObjectsOverlayEnabled);
            ControlBindings.AddBinding(_externalData.CheckEdit, x => x.EditValue, viewModel, x => x.IsExternalDataOverlayEnabled);
            ControlBindings.AddBinding(_subtitles.CheckEdit, x => x.EditValue, viewModel, x => x.IsSubtitlesEnabled);
            ControlBindings.AddBinding(_subtitlesText.TextEdit, x => x.Text, viewModel, x => x.SubtitlesText);
            // Every value of the position enum is offered, in enum order, independent of the view
            // model.
            LookupHelpers.BindLookupEditSource(_subtitlesPosition.LookUpEdit.Properties,
                Enum.GetValues(typeof(MailAttacmentOverlayPositionType)).Cast<MailAttacmentOverlayPositionType>().ToLookupEntries().ToList());
            ControlBindings.AddBinding(_subtitlesPosition.LookUpEdit, x => x.EditValue, viewModel, x => x.SubtitlesPosition);
            ControlBindings.AddBinding(_foreground, x => x.EditValue, viewModel, x => x.SubtitlesForegroundColor);
            ControlBindings.AddBinding(_background, x => x.EditValue, viewModel, x => x.SubtitlesBackgroundColor);
            ControlBindings.AddBinding(_shadow, x => x.EditValue, viewModel, x => x.SubtitlesShadowColor);
            // The font's name is edited; its size is kept.
            ControlBindings.AddBinding(_font, x => x.EditValue, viewModel, x => x.SubtitlesFont,
                x => x?.Name, x => new Font((string)x, viewModel.SubtitlesFont?.SizeInPoints ?? 12));
            // The keys are literal property names, so renaming To or SubtitlesText in the view
            // model needs these strings changed too.
            viewModel.FieldNames["To"] = _to.Caption;
            viewModel.FieldNames["SubtitlesText"] = _subtitlesText.Caption;
        }

        /// <summary>
        /// A text box with its caption, no description and edits capped at 380 wide.
        /// </summary>
        private static GarvanexTextBox Text(string name, string caption)
        {
            return new GarvanexTextBox { Name = name, Caption = caption, IsDescriptionVisible = false, EditMaximumSize = new Size(380, 0) };
        }

        /// <summary>
        /// A check box's caption goes on its check edit's properties rather than on the box itself.
        /// </summary>
        private static GarvanexCheckBox Check(string name, string caption)
        {
            var box = new GarvanexCheckBox { Name = name, IsDescriptionVisible = false };
            box.CheckEditProperties.Caption = caption;
            return box;
        }

        /// <summary>
        /// The wrapper carries the caption and no description, and the editor goes into its panel.
        /// </summary>
        private static GarvanexWrapper Wrap(System.Windows.Forms.Control edit, string caption)
        {
            var wrapper = new GarvanexWrapper { Caption = caption, IsDescriptionVisible = false };
            wrapper.Panel.Controls.Add(edit);
            return wrapper;
        }
    }
}
