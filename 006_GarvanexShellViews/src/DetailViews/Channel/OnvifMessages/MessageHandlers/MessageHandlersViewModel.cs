/*
 * Keeps the editable list of message handlers for one channel and runs the dialogs that create,
 * edit, delete, import and export them. Each Execute method builds or copies a MessageHandler and
 * shows a dialog, and it changes MessageHandlerListItemsTable only when the dialog is confirmed.
 * Every list change serializes all handlers to JSON into _current, and ChangesReset copies that
 * string into _original, so IsListChanged compares two snapshots. New handlers take their message,
 * source, namespaces and a Topic condition from a parsed notification message supplied by
 * MessagesContext. Selection changes, list changes and context state changes all call Update so
 * command states follow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Infrastructure.Utililities;
using Globals = Garvanex.Shell.Globals;
using CentralServer;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Properties;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
  public class MessageHandlersViewModel : ChangeableViewModel
  {
    /// <summary>
    /// Created once in the constructor, and the same instance is handed to every MessagesDialogView
    /// shown by ExecuteShowNotificationMessagesCommand.
    /// </summary>
    private readonly MessagesDialogViewModel _messagesDialogViewModel;
    /// <summary>
    /// JSON of every handler currently in the list, rebuilt by Items_ListChanged; it stays null
    /// until the list first changes.
    /// </summary>
    private string _current;
    /// <summary>
    /// Baseline copy of _current taken on ChangesReset; while both are null, IsListChanged is
    /// false.
    /// </summary>
    private string _original;
    public MessageHandlersViewModel(MessagesContextViewModel messagesContext)
    {
      MessagesContext = messagesContext;
      MessageHandlerListItemsTable = new MessageHandlerListItemsTable();
      _messagesDialogViewModel = new MessagesDialogViewModel(this);
      // Both create commands take the handler type as their parameter, and their can-execute
      // checks go through CanExecuteCreateMessageHandlerCommand, which enables only
      // AnalyticsModule.
      ICommand command = CreateNewMessageHandlerCommand = new HardCommand<MessageHandlerType>(ExecuteCreateMessageHandlerCommand, CanExecuteCreateMessageHandlerCommand);
      RegisterCommand(command);
      command = CreateNewMessageHandlerFromCurrentCommand = new HardCommand<MessageHandlerType>(ExecuteCreateConfigurationItemFromCurrentCommand, CanExecuteCreateConfigurationItemFromCurrentCommand);
      RegisterCommand(command);
      command = EditMessageHandlerCommand = new HardCommand(ExecuteEditMessageHandlerCommand, CanExecuteEditMessageHandlerCommand);
      RegisterCommand(command);
      command = DeleteMessageHandlerCommand = new HardCommand(ExecuteDeleteMessageHandlerCommand, CanExecuteDeleteMessageHandlerCommand);
      RegisterCommand(command);
      command = ShowNotificationMessagesCommand = new HardCommand(ExecuteShowNotificationMessagesCommand, CanExecuteShowNotificationMessagesCommand);
      RegisterCommand(command);
      command = ImportConfigurationCommand = new HardCommand(ExecuteImportConfigurationCommand, CanExecuteImportConfigurationCommand);
      RegisterCommand(command);
      command = ExportConfigurationCommand = new HardCommand(ExecuteExportConfigurationCommand, CanExecuteExportConfigurationCommand);
      RegisterCommand(command);
      // Selection changes and context state changes only refresh command state, while list changes
      // first rebuild the _current snapshot and then refresh.
      MessageHandlerListItemsTable.CurrentChanged += MessageHandlerListItemsTable_CurrentChanged;
      messagesContext.StateChanged += (s, e) => Update();

      MessageHandlerListItemsTable.Items.ListChanged += Items_ListChanged;
      ChangesReset += MessageHandlersViewModel_ChangesReset;
    }

    public ICommand ExportConfigurationCommand { get; set; }

    public ICommand ImportConfigurationCommand { get; set; }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public bool IsListChanged
    {
      // Compares the serialized strings rather than the items, so the result depends only on the
      // JSON content of the list at the two points in time.
      get { return !string.Equals(_original, _current); }
    }

    public MessagesContextViewModel MessagesContext { get; }

    public ICommand CreateNewMessageHandlerCommand { get; set; }

    public ICommand EditMessageHandlerCommand { get; set; }

    public ICommand DeleteMessageHandlerCommand { get; set; }

    public ICommand ShowNotificationMessagesCommand { get; set; }

    public ICommand CreateNewMessageHandlerFromCurrentCommand { get; set; }

    public MessageHandlerListItemsTable MessageHandlerListItemsTable { get; }

    /// <summary>
    /// Bound to the from-current command, so this action is available only while MessagesContext
    /// has a Message.
    /// </summary>
    public List<UserAction> GetMessageUserActions()
    {
      var result = new List<UserAction>
      {
        new UserAction(CreateNewMessageHandlerFromCurrentCommand) { Text = "New generic event", Parameter = MessageHandlerType.AnalyticsModule, BindingOption = BindingOptions.OneTime},
      };

      return result;
    }

    /// <summary>
    /// Bound to the plain create command, which lets the user pick the notification message after
    /// the dialog opens.
    /// </summary>
    public List<UserAction> GetUserActions()
    {
      var result = new List<UserAction>
      {
        new UserAction(CreateNewMessageHandlerCommand) { Text = "New generic event", Parameter = MessageHandlerType.AnalyticsModule, BindingOption = BindingOptions.OneTime },
      };

      return result;
    }

    /// <summary>
    /// Adds at most one condition, matching the text of the Topic element under
    /// NotificationMessage; a message without such an element gets no condition.
    /// </summary>
    private void AddTopicCondition(MessageHandler messageHandler, XPathHelper messageHelper)
    {
      // LookupPrefix returns the bare prefix with no colon, so a colon is appended to a non-empty
      // prefix before it is put in front of the element names. A null resolver makes the prefix
      // null, and the path then uses the unprefixed names.
      string namespacePrefix = messageHelper.XmlNamespaceResolver?.LookupPrefix("http://docs.oasis-open.org/wsn/b-2");
      if (!string.IsNullOrEmpty(namespacePrefix))
      {
        namespacePrefix += ":";
      }
      // With a resolved prefix "b", the path becomes "//b:NotificationMessage/b:Topic", and the
      // "//" lets the match sit at any depth in the document.
      XElement topicNode = messageHelper.XDocument.XPathSelectElement("//" + namespacePrefix + "NotificationMessage/" + namespacePrefix + "Topic", messageHelper.XmlNamespaceResolver);
      if (topicNode == null)
      {
        return;
      }

      // The path built below uses the prefix declared in the message itself, so this fixed "wsnt"
      // entry is only an extra mapping in the handler's namespace table.
      messageHandler.Namespaces.TryAdd("wsnt", "http://docs.oasis-open.org/wsn/b-2");
      string xpath = "//" + namespacePrefix + "NotificationMessage/" + namespacePrefix + "Topic/text()";
      // XElement.Value joins all descendant text, so a topic such as "a/b" becomes Statement "a/b"
      // and Name Topic = "a/b".
      string statement = topicNode.Value;
      Condition topicCondition = new Condition
      {
        XPath = xpath,
        Statement = statement,
        Name = topicNode.Name.LocalName + " = \"" + statement + "\""
      };
      messageHandler.Conditions.Add(topicCondition);
    }

    /// <summary>
    /// Requires a current message because the execute method reads both the message and the
    /// selected row of MessagesTable.
    /// </summary>
    private bool CanExecuteCreateConfigurationItemFromCurrentCommand(MessageHandlerType parameter)
    {
      if (MessagesContext.Message == null)
      {
        return false;
      }

      return CanExecuteCreateMessageHandlerCommand(parameter);
    }

    /// <summary>
    /// Only AnalyticsModule returns true, so every other handler type disables both create
    /// commands.
    /// </summary>
    private bool CanExecuteCreateMessageHandlerCommand(MessageHandlerType parameter)
    {
      switch (parameter)
      {
        case MessageHandlerType.AnalyticsModule:
          return true;
        case MessageHandlerType.Action:
          return false;
        case MessageHandlerType.Condition:
          return false;
        case MessageHandlerType.ConfigurationChanged:
          return false;
        default:
          return false;
      }
    }

    /// <summary>
    /// Delete and edit both act on the selected row, so each needs one.
    /// </summary>
    private bool CanExecuteDeleteMessageHandlerCommand()
    {
      return MessageHandlerListItemsTable.Current != null;
    }

    private bool CanExecuteEditMessageHandlerCommand()
    {
      return MessageHandlerListItemsTable.Current != null;
    }

    /// <summary>
    /// Export needs at least one handler in the list.
    /// </summary>
    private bool CanExecuteExportConfigurationCommand()
    {
      return MessageHandlerListItemsTable.Items.Any();
    }

    private bool CanExecuteImportConfigurationCommand()
    {
      return true;
    }

    private bool CanExecuteShowNotificationMessagesCommand()
    {
      return true;
    }

    private void MessageHandlerListItemsTable_CurrentChanged(object sender, EventArgs e)
    {
      Update();
    }

    /// <summary>
    /// Builds a handler directly from the message already selected in the context, so no message
    /// picking happens inside the dialog.
    /// </summary>
    private void ExecuteCreateConfigurationItemFromCurrentCommand(MessageHandlerType parameter)
    {
      MessageHandler result;
      switch (parameter)
      {
        case MessageHandlerType.AnalyticsModule:
          result = new MessageHandler { Type = MessageHandlerType.AnalyticsModule };
          break;
        case MessageHandlerType.Action:
          result = new MessageHandler { Type = MessageHandlerType.Action };
          break;
        case MessageHandlerType.Condition:
          result = new MessageHandler { Type = MessageHandlerType.Condition };
          break;
        case MessageHandlerType.ConfigurationChanged:
          result = new MessageHandler { Type = MessageHandlerType.ConfigurationChanged };
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(parameter), parameter, null);
      }

      // The message comes from MessagesContext.Message, while the source is read from the row
      // currently selected in MessagesTable.
      result.Message = MessagesContext.Message;
      result.MessageSource = MessagesContext.MessagesTable.Current.Message.Source;
      // The type's display name becomes the base, so the result is a numbered name that no
      // existing handler uses.
      result.Name = GenerateName(result.Type.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
      result.IsEnabled = true;
      // The message XML is parsed so that its namespace declarations can be copied into the
      // handler before the Topic condition is added.
      XPathHelper xpath = new XPathHelper(XDocument.Parse(result.Message.Xml));
      foreach (var kvp in xpath.XmlNamespaceResolver.GetNamespacesInScope(XmlNamespaceScope.Local))
      {
        result.Namespaces.TryAdd(kvp.Key, kvp.Value);
      }

      AddTopicCondition(result, xpath);
      MessageHandlerViewModel vm = new MessageHandlerViewModel(result, MessagesContext);
      vm.Load();
      MessageHandlerDialogViewModel dvm = new MessageHandlerDialogViewModel { MultiPageViewModel = vm };
      MessageHandlerDialogView dialogView = new MessageHandlerDialogView { ViewModel = dvm };
      // The Uid is assigned and the item is added only on confirmation, so a cancelled handler
      // gets no Uid and never enters the list.
      if (DialogUtils.ShowDialogView(dialogView))
      {
        result.Uid = Guid.NewGuid().ToString("D");
        MessageHandlerListItem item = new MessageHandlerListItem { MessageHandler = result };
        MessageHandlerListItemsTable.Items.Add(item);
        // Selecting the new row raises CurrentChanged, which calls Update.
        MessageHandlerListItemsTable.Current = item;
      }
    }

    /// <summary>
    /// Message reception starts first because the user chooses the source message only after the
    /// dialog form is shown.
    /// </summary>
    private void ExecuteCreateMessageHandlerCommand(MessageHandlerType parameter)
    {
      MessageHandler item;
      MessagesContext.StartReceivingMessages();
      switch (parameter)
      {
        case MessageHandlerType.AnalyticsModule:
          item = new MessageHandler { Type = MessageHandlerType.AnalyticsModule };
          break;
        case MessageHandlerType.Action:
          item = new MessageHandler { Type = MessageHandlerType.Action };
          break;
        case MessageHandlerType.Condition:
          item = new MessageHandler { Type = MessageHandlerType.Condition };
          break;
        case MessageHandlerType.ConfigurationChanged:
          item = new MessageHandler { Type = MessageHandlerType.ConfigurationChanged };
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(parameter), parameter, null);
      }

      item.Name = GenerateName(item.Type.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
      item.IsEnabled = true;
      MessageHandlerViewModel vm = new MessageHandlerViewModel(item, MessagesContext);
      vm.Load();
      MessageHandlerDialogViewModel dvm = new MessageHandlerDialogViewModel { MultiPageViewModel = vm };
      MessageHandlerDialogView formView = new MessageHandlerDialogView { ViewModel = dvm };
      // A clone is used so that the Shown hook added below affects only this dialog and not the
      // shared defaults.
      DialogOptions options = DialogOptions.Default.Clone();
      options.OnDialogShowing = args =>
      {
        // The message is chosen once the form is visible; if none is chosen, the dialog is closed
        // with false and the handler is not added.
        args.Form.Shown += (sender, e) =>
        {
          VMSManagedDevices.Serialization.Data.Message message = MessagesContext.SelectNotificationMessage();
          if (message == null)
          {
            dvm.Close(false);
            return;
          }

          vm.Item.Message = message;
          vm.Item.MessageSource = message.Source;
          // This repeats the namespace copying and Topic condition steps from the from-current
          // command, using the message that was just chosen.
          XPathHelper xpath = new XPathHelper(XDocument.Parse(item.Message.Xml));
          foreach (var kvp in xpath.XmlNamespaceResolver.GetNamespacesInScope(XmlNamespaceScope.Local))
          {
            item.Namespaces.TryAdd(kvp.Key, kvp.Value);
          }

          AddTopicCondition(item, xpath);
          // Loaded a second time so the pages show the message, namespaces and condition added
          // after the first Load.
          vm.Load();
        };
      };
      if (DialogUtils.ShowDialogView(formView, options))
      {
        MessageHandlerListItem listItem = new MessageHandlerListItem { MessageHandler = item };
        item.Uid = Guid.NewGuid().ToString("D");
        MessageHandlerListItemsTable.Items.Add(listItem);
        MessageHandlerListItemsTable.Current = listItem;
      }
    }

    /// <summary>
    /// Removing the row raises ListChanged, which rebuilds _current and refreshes command state.
    /// </summary>
    private void ExecuteDeleteMessageHandlerCommand()
    {
      MessageHandlerListItemsTable.Items.Remove(MessageHandlerListItemsTable.Current);
    }

    private void ExecuteEditMessageHandlerCommand()
    {
      MessageHandlerListItem item = MessageHandlerListItemsTable.Current;
      // The dialog edits a serialized clone, so cancelling leaves the stored handler untouched; on
      // OK the clone replaces it in the same row.
      MessageHandler messageHandlerCopy = item.MessageHandler.CloneBySerialization();
      MessageHandlerViewModel vm = new MessageHandlerViewModel(messageHandlerCopy, MessagesContext);
      vm.Load();
      MessageHandlerDialogViewModel dvm = new MessageHandlerDialogViewModel { MultiPageViewModel = vm };
      MessageHandlerDialogView formView = new MessageHandlerDialogView { ViewModel = dvm };
      if (DialogUtils.ShowDialogView(formView))
      {
        item.MessageHandler = messageHandlerCopy;
        item.RaisePropertyChanged();
      }
    }

    /// <summary>
    /// All handlers start checked in the selection dialog, and only those still checked are
    /// written. The dialog rows reference the same MessageHandler objects as the list.
    /// </summary>
    private void ExecuteExportConfigurationCommand()
    {
      UserEventsDialogViewModel dvm = new UserEventsDialogViewModel();
      foreach (MessageHandlerListItem item in MessageHandlerListItemsTable.Items)
      {
        dvm.ItemsTable.Items.Add(new ImportExport.MessageHandlerListItem { MessageHandler = item.MessageHandler, CheckState = CheckState.Checked });
      }

      if (!DialogUtils.ShowDialogView(new UserEventsDialogView { ViewModel = dvm }))
      {
        return;
      }

      // Suggests the channel title as the file name in the user's documents folder and asks before
      // overwriting an existing file.
      SaveFileDialog dialog = new SaveFileDialog
      {
        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
        Filter = Resources.FileOpen_Filter_JSON,
        FilterIndex = 1,
        FileName = MessagesContext.Channel.Title + ".json",
        OverwritePrompt = true,
      };
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        return;
      }

      string filename = dialog.FileName;
      string serializedConfiguration = Helpers.SerializeConfigurationExport(new UserDefinedEventsConfigurationExport
      {
        MessageHandlers = dvm.ItemsTable.Items.Where(x => x.CheckState == CheckState.Checked).Select(x => x.MessageHandler).ToList()
      });
      System.IO.File.WriteAllText(filename, serializedConfiguration);
    }

    /// <summary>
    /// Reads a JSON export, lets the user pick which handlers to take, and appends the checked ones
    /// to the list.
    /// </summary>
    private void ExecuteImportConfigurationCommand()
    {
      OpenFileDialog dialog = new OpenFileDialog
      {
        Title = Resources.FileOpen_JSON_file,
        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
        Filter = Resources.FileOpen_Filter_JSON,
        FilterIndex = 1,
        CheckFileExists = true,
      };
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        return;
      }

      string initialConfiguration = dialog.FileName;
      // Checked again because the file could be removed between the dialog closing and the read.
      if (!System.IO.File.Exists(initialConfiguration))
      {
        return;
      }

      // A file that cannot be parsed and one that holds no handlers both show the same warning and
      // leave the list unchanged.
      if (!Helpers.TryDeserializeConfigurationExport(System.IO.File.ReadAllText(initialConfiguration), out UserDefinedEventsConfigurationExport _configuration))
      {
        DialogUtils.ShowWarning("Failed to parse configuration.");
        return;
      }

      if (_configuration.MessageHandlers == null || _configuration.MessageHandlers.Count == 0)
      {
        DialogUtils.ShowWarning("Failed to parse configuration.");
        return;
      }

      UserEventsDialogViewModel dvm = new UserEventsDialogViewModel();
      foreach (MessageHandler messageHandler in _configuration.MessageHandlers)
      {
        dvm.ItemsTable.Items.Add(new ImportExport.MessageHandlerListItem { MessageHandler = messageHandler, CheckState = CheckState.Checked });
      }

      if (!DialogUtils.ShowDialogView(new UserEventsDialogView { ViewModel = dvm }))
      {
        return;
      }

      foreach (ImportExport.MessageHandlerListItem item in dvm.ItemsTable.Items.Where(x => x.CheckState == CheckState.Checked))
      {
        // Each imported handler gets a fresh Uid, replacing the one in the file, but its name is
        // kept as is, so names may repeat existing ones. Imported rows are appended without
        // changing the selection.
        item.MessageHandler.Uid = Guid.NewGuid().ToString("D");
        MessageHandlerListItemsTable.Items.Add(new MessageHandlerListItem { MessageHandler = item.MessageHandler });
      }
    }

    private void ExecuteShowNotificationMessagesCommand()
    {
      // Reception is started before the dialog opens so the shared messages dialog has incoming
      // notifications to show.
      MessagesContext.StartReceivingMessages();
      DialogUtils.ShowDialogView(new MessagesDialogView { ViewModel = _messagesDialogViewModel });
    }

    /// <summary>
    /// Returns the first "baseName n" not used by any handler, with n counting from 1 and names
    /// compared ordinally. If "X 1" and "X 2" exist, it returns "X 3"; if only "X 2" exists, it
    /// returns "X 1".
    /// </summary>
    private string GenerateName(string baseName)
    {
      string name;
      int index = 0;
      do
      {
        index++;
        name = $"{baseName} {index}";
      } while (MessageHandlerListItemsTable.Items.Any(x => string.Equals(x.MessageHandler.Name, name)));

      return name;
    }

    private void Items_ListChanged(object sender, ListChangedEventArgs e)
    {
      // The whole list is serialized on each change, including add, remove and reset events, so
      // the snapshot always reflects every current handler.
      List<MessageHandler> items = MessageHandlerListItemsTable.Items.Select(x => x.MessageHandler).ToList();
      _current = JsonHelper.Serialize(items);
      Update();
    }

    private void MessageHandlersViewModel_ChangesReset(object sender, EventArgs e)
    {
      // Makes the current content the new baseline, so IsListChanged reads false until the next
      // list change.
      _original = _current;
    }
  }
}
