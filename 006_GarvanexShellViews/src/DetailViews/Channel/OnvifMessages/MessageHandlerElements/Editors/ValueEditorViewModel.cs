using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
    /// <summary>
    /// View model of ValueEditorView: one condition of a message handler (the value an XPath
    /// selects in a message, compared with a text or matched by it as a regular expression).
    /// Apply writes the edits to the condition, Cancel takes its values back.
    /// </summary>
    public class ValueEditorViewModel : ChangeableViewModel
    {
        private readonly Condition _condition;
        private readonly string _messageXml;

        /// <param name="condition">The condition edited.</param>
        /// <param name="isNew">Whether the condition is not in its handler yet (Apply adds it).</param>
        /// <param name="messageXml">The message the handler was made from, whose nodes Select node offers; null for none.</param>
        public ValueEditorViewModel(Condition condition, bool isNew, string messageXml)
        {
            _condition = condition;
            _messageXml = messageXml;
            IsNew = isNew;

            AddValidationRule(() => Name, () => this, x => !string.IsNullOrWhiteSpace(x.Name), x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            AddValidationRule(() => XPath, () => this, x => !string.IsNullOrWhiteSpace(x.XPath), x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            AddValidationRule(() => Text, () => this, x => !x.IsRegexp || BoostRegex.QuickValidate(x.Text), x => string.Format(Resources.GenericValidation_Field_NotValidRegexp_ErrorFormat));

            this.SetCommand(x => x.ApplyCommand, new HardCommand(ExecuteApplyCommand));
            this.SetCommand(x => x.CancelCommand, new HardCommand(ExecuteCancelCommand));
            this.SetCommand(x => x.SelectNodeCommand, new HardCommand(ExecuteSelectNodeCommand, () => !string.IsNullOrEmpty(_messageXml)));
            Read();
        }

        /// <summary>
        /// Raised after Apply wrote the edits to the condition.
        /// </summary>
        public event EventHandler Applied;

        /// <summary>
        /// Raised after Cancel took the condition's values back.
        /// </summary>
        public event EventHandler Cancelled;

        public ICommand ApplyCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Picks a value of the message: its path becomes XPath and its text the compared text.
        /// </summary>
        public ICommand SelectNodeCommand { get; private set; }

        /// <summary>
        /// Whether the condition is new; the apply button reads Add then.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [TrackChanges]
        public string Name { get; set; }

        [TrackChanges]
        public string XPath { get; set; }

        /// <summary>
        /// The text the value is compared with (the condition's statement).
        /// </summary>
        [TrackChanges]
        public string Text { get; set; }

        [TrackChanges]
        public bool IsRegexp { get; set; }

        [TrackChanges]
        public bool IsCaseSensitive { get; set; }

        private void Read()
        {
            Name = _condition.Name;
            XPath = _condition.XPath;
            Text = _condition.Statement;
            IsRegexp = _condition.IsRegexp;
            IsCaseSensitive = _condition.IsCaseSensitive;
            ResetChanges();
            Update();
        }

        private void ExecuteApplyCommand()
        {
            if (!Validate())
            {
                return;
            }

            _condition.Name = Name.Trim();
            _condition.XPath = XPath.Trim();
            _condition.Statement = Text;
            _condition.IsRegexp = IsRegexp;
            _condition.IsCaseSensitive = IsCaseSensitive;
            IsNew = false;
            Read();
            Applied?.Invoke(this, EventArgs.Empty);
        }

        private void ExecuteCancelCommand()
        {
            Read();
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        private void ExecuteSelectNodeCommand()
        {
            var helper = new XPathHelper(XDocument.Parse(_messageXml));
            var nodes = GetValueNodes(helper).ToList();
            var id = nodes.FindIndex(x => x.Key == XPath);
            var items = nodes.Select((x, i) => new Utils.ResourceItem(i, x.Key + " = " + x.Value)).ToList();
            if (Utils.ShowPicker(ref id, items) && id >= 0)
            {
                XPath = nodes[id].Key;
                Text = nodes[id].Value;
                Update();
            }
        }

        /// <summary>
        /// The message's values, by path: every attribute and the text of every element without
        /// child elements.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> GetValueNodes(XPathHelper helper)
        {
            foreach (var element in helper.XDocument.Descendants())
            {
                var path = "/" + string.Join("/", element.AncestorsAndSelf().Reverse().Select(x => Prefix(helper, x.Name) + x.Name.LocalName));
                foreach (var attribute in element.Attributes().Where(x => !x.IsNamespaceDeclaration))
                {
                    yield return new KeyValuePair<string, string>(path + "/@" + Prefix(helper, attribute.Name) + attribute.Name.LocalName, attribute.Value);
                }

                if (!element.HasElements)
                {
                    yield return new KeyValuePair<string, string>(path + "/text()", element.Value);
                }
            }
        }

        private static string Prefix(XPathHelper helper, XName name)
        {
            var prefix = string.IsNullOrEmpty(name.NamespaceName) ? null : helper.XmlNamespaceResolver?.LookupPrefix(name.NamespaceName);
            return string.IsNullOrEmpty(prefix) ? string.Empty : prefix + ":";
        }
    }
}
