/*
 * Tests the editors for event conditions, tags, licence-plate and face subjects, variables,
 * indicators and events, together with the event-action rules wizard. Editors are driven in one of
 * two ways. One is through a real form via the local Accept: the test types into named controls,
 * validates, and clicks OK. The other works directly on view models obtained through OpenEditor.
 * Either way, results are checked by reloading from Session.DataManager. Wizard tests Load the
 * configurator, select events, actions or rules, run its commands, and then Save or Ok. Commands
 * that open a modal dialog are answered by a WinForms Timer whose Tick finds the open ViewDialog
 * and works it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.ViewModels.DetailViewModels.SubjectLpr;
using Garvanex.Shell.Views.DetailViews.Event;
using Garvanex.Shell.Views.DetailViews.EventCondition;
using Garvanex.Shell.Views.DetailViews.Indicator;
using Garvanex.Shell.Views.DetailViews.SubjectFr;
using Garvanex.Shell.Views.DetailViews.SubjectLpr;
using Garvanex.Shell.Views.DetailViews.Tag;
using Garvanex.Shell.Views.DetailViews.Variable;
using Garvanex.Shell.Views.Wizards.EventActionRules;
using Garvanex.Views;
using Xunit;
using ErrorInfo = DevExpress.XtraEditors.DXErrorProvider.ErrorInfo;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The editors of the objects rules work with (event conditions, tags, subjects, variables,
    /// indicators) and the event-action rules wizard, as the shell opens them, saving to and
    /// reading from the server stand-in.
    /// </summary>
    public class RulesPagesTests : StandInSessionTest
    {

        /// <summary>
        /// Opens the editor view on the object (0: a new one) as the tables do, shows it in a
        /// window, lets the test edit it, then accepts it.
        /// </summary>
        private static TViewModel Accept<TViewModel>(CsObjectView view, int id, ResourceContext context, Action<Form, TViewModel> edit)
            where TViewModel : BaseObjectViewModel, ICSObjectViewModel
        {
            // Pages are created before Open, as in the other editors built here, so Open reaches
            // every page view model.
            view.CreatePages();
            var editor = (TViewModel)view.ViewModel;
            // The context carries the server that a new object is assigned to. Tests pass null
            // where no server is needed.
            editor.Open(id, context);
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                Application.DoEvents();
                edit(form, editor);
                // ValidateChildren pushes values typed into the controls to their view models
                // before the accept click saves.
                form.ValidateChildren();
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            // The editor outlives the disposed form, so callers can still read Result.IsApplied
            // and Result.Id.
            return editor;
        }

        /// <summary>
        /// Walks the control tree depth first and lazily, yielding a parent before its children.
        /// Matches are found at any depth, including inside other matches. The root itself is never
        /// yielded.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<T> FindAll<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T found)
                {
                    yield return found;
                }

                foreach (var inner in FindAll<T>(child))
                {
                    yield return inner;
                }
            }
        }


        /// <summary>
        /// The server is loaded again on every read of this property.
        /// </summary>
        private global::CentralServer.Server BuiltInServer => Session.DataManager.LoadObjectEx<global::CentralServer.Server>(SystemId.BuiltInCentralServerId);

        [Fact]
        public void ANewEventConditionIsStoredOnTheContextsServerAndReopensWithItsValues()
        {
            // The built-in server comes from the context, not from the page. The stored ServerId
            // below shows that the new condition took it.
            var editor = Accept<EventConditionViewModel>(new EventConditionView(), 0, new ResourceContext { Server = BuiltInServer }, (form, vm) =>
            {
                Find<GarvanexTextBox>(form, "_titleDetailedTextbox").Edit.EditValue = "Door open";
                Find<GarvanexCheckBox>(form, "_saveState").Edit.EditValue = true;
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.EventCondition>(editor.Result.Id);
            Assert.Equal("Door open", stored.Title);
            Assert.Equal(SystemId.BuiltInCentralServerId, stored.ServerId);
            Assert.True(stored.SaveState);

            var reopened = OpenEditor<EventConditionViewModel, EventConditionDetailViewModel>(stored.Id);
            var page = reopened.GetViewModel<EventConditionDetailViewModel>(PageViewType.Details);
            Assert.Equal("Door open", page.Title);
            // Once the condition is stored, its server can no longer be picked.
            Assert.False(page.SelectServerCommand.CanExecute(null));
            // A title of a single space counts as blank, so the page reports an error on Title.
            page.Title = " ";
            Assert.NotEmpty(ErrorOf(page, nameof(page.Title)));
        }
    
        [Fact]
        public void ATagIsStoredWithItsColourAndSubjectKindsAndReopensWithThem()
        {
            var editor = Accept<TagViewModel>(new TagView(), 0, null, (form, vm) =>
            {
                Find<GarvanexTextBox>(form, "_title").Edit.EditValue = "VIP";
                var page = vm.GetViewModel<TagDetailViewModel>(PageViewType.Details);
                // Colour and the FR kind are set on the page's view model directly. Only the title
                // goes through its text box.
                page.Color = System.Drawing.Color.Red;
                page.IsFr = true;
            });

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Tag>(editor.Result.Id);
            Assert.Equal("VIP", stored.Title);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), stored.ArgbColor);
            // TagFlags equals Fr alone, so setting only IsFr stored no LPR flag.
            Assert.Equal(global::CentralServer.Tag.Flags.Fr, stored.TagFlags);

            var reopened = OpenEditor<TagViewModel, TagDetailViewModel>(stored.Id).GetViewModel<TagDetailViewModel>(PageViewType.Details);
            Assert.True(reopened.IsFr);
            Assert.False(reopened.IsLpr);
            // Colours are compared by ToArgb because a named Color such as Red is not equal to a
            // Color built from the same ARGB value.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), reopened.Color.ToArgb());
        }

        [Fact]
        public void ALicencePlateSubjectIsStoredWithItsPatternAndNeedsOne()
        {
            // SubjectView is generic over the subject type and is given a factory for its details
            // view. The same view type serves both LPR and face subjects.
            var view = new SubjectView<SubjectLpr>(() => new SubjectLprDetailView { ViewModel = new SubjectLprDetailViewModel() });
            var editor = Accept<SubjectViewModel<SubjectLpr>>(view, 0, null, (form, vm) =>
            {
                Find<GarvanexTextBox>(form, "_title").Edit.EditValue = "Fleet";
                Find<GarvanexTextBox>(form, "_pattern").Edit.EditValue = "A*123";
                Find<GarvanexCheckBox>(form, "_mask").Edit.EditValue = true;
            });

            var stored = Session.DataManager.LoadObjectEx<SubjectLpr>(editor.Result.Id);
            Assert.Equal("A*123", stored.Pattern);
            Assert.True(stored.Mask);

            var page = OpenEditor<SubjectViewModel<SubjectLpr>, SubjectLprDetailViewModel>(stored.Id).GetViewModel<SubjectLprDetailViewModel>(PageViewType.Details);
            Assert.Equal("Fleet", page.Title);
            page.Pattern = "";
            // Clearing the pattern raises an error on Pattern, so a subject cannot be saved
            // without one.
            Assert.NotEmpty(ErrorOf(page, nameof(page.Pattern)));
        }

        [Fact]
        public void AFaceSubjectIsStoredAsAFaceSubject()
        {
            var view = new SubjectView<SubjectFr>(() => new SubjectFrDetailView { ViewModel = new SubjectFrDetailViewModel() });
            var editor = Accept<SubjectViewModel<SubjectFr>>(view, 0, null, (form, vm) =>
            {
                Find<GarvanexTextBox>(form, "_title").Edit.EditValue = "Staff";
                Find<GarvanexTextBox>(form, "_pattern").Edit.EditValue = "staff-*";
            });

            var stored = Session.DataManager.LoadObjectEx<SubjectFr>(editor.Result.Id);
            // The exact type check shows that the generic editor stored a SubjectFr and not
            // another subject kind.
            Assert.IsType<SubjectFr>(stored);
            Assert.Equal("staff-*", stored.Pattern);
        }

        [Fact]
        public void TheWizardMakesOneRulePerPickedEventAndActionPairKeepingTheRulesThatExist()
        {
            var door = Add(new Event { Title = "Door opened", EventType = EventTypes.DataSource });
            var alarm = Add(new Event { Title = "Alarm", EventType = EventTypes.DataSource });
            var log = Add(new global::CentralServer.Action { Title = "Log it", ActionType = ActionTypes.WriteToApplicationLogAction });
            // The existing rule already pairs "Door opened" with "Log it", which is one of the
            // pairs the wizard is about to make.
            var existing = Add(new EventActionRule { EventId = door.Id, ActionId = log.Id });

            var wizard = new EventsActionRulesConfiguratorViewModel();
            wizard.Load();
            // Load reads the stored rules into the wizard's rule list, which holds only the one
            // just added.
            Assert.Single(wizard.Rules.Items);
            wizard.Events.SetSelectedItems(wizard.Events.Items.Where(x => x.Item.Id == door.Id || x.Item.Id == alarm.Id).ToList());
            wizard.Actions.SetSelectedItems(wizard.Actions.Items.Where(x => x.Item.Id == log.Id).ToList());
            Assert.True(wizard.AddActionCommand.CanExecute(null));
            // AddActionCommand pairs each selected event with each selected action: door with log
            // and alarm with log. The door and log pair already exists, so only the alarm pair is
            // added.
            wizard.AddActionCommand.Execute(null);
            wizard.OkCommand.Execute(null);

            var stored = Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.EventActionRule } })
                .GetCsObjects<EventActionRule>().OrderBy(x => x.Id).ToList();
            // Two rules in all: the existing one kept under its own id, and one new rule for the
            // alarm. No second door rule is made.
            Assert.Equal(2, stored.Count);
            Assert.Contains(stored, x => x.Id == existing.Id && x.EventId == door.Id);
            Assert.Contains(stored, x => x.Id != existing.Id && x.EventId == alarm.Id && x.ActionId == log.Id);
        }

        [Fact]
        public void RemovedRulesAreDeletedOnSave()
        {
            var door = Add(new Event { Title = "Door opened", EventType = EventTypes.DataSource });
            var rule = Add(new EventActionRule { EventId = door.Id });
            var wizard = new EventsActionRulesConfiguratorViewModel();
            wizard.Load();
            wizard.Rules.SetSelectedItems(wizard.Rules.Items.ToList());
            wizard.RemoveRulesCommand.Execute(null);
            // RemoveRulesCommand takes the selected rules out of the list, and Save deletes them
            // from the store.
            wizard.Save();

            Assert.Empty(Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.EventActionRule } }).GetCsObjects<EventActionRule>());
            Assert.Empty(wizard.Rules.Items);
        }

        [Fact]
        public void RulesOfOneEventFromOneSourceAreGroupedTogether()
        {
            // Rules a and b share event 10 and source 3. otherSource changes only the source and
            // otherEvent only the event, so each falls into its own group.
            var a = new RuleGridItem(new EventActionRule { Id = 1, EventId = 10, SourceId = 3, ActionId = 20 });
            var b = new RuleGridItem(new EventActionRule { Id = 2, EventId = 10, SourceId = 3, ActionId = 21 });
            var otherSource = new RuleGridItem(new EventActionRule { Id = 3, EventId = 10, SourceId = 4, ActionId = 20 });
            var otherEvent = new RuleGridItem(new EventActionRule { Id = 4, EventId = 11, SourceId = 3, ActionId = 20 });

            // GroupBy keeps first-seen order, so the three groups are (a, b), otherSource and
            // otherEvent, and groups[0] is (a, b).
            var groups = new[] { a, b, otherSource, otherEvent }.GroupBy(x => x, RuleGridItem.EventComparer).ToList();
            Assert.Equal(3, groups.Count);
            Assert.Equal(new[] { a, b }, groups[0]);
            // The key comparer matches on the rule Id alone: a rule carrying only Id 1 equals a.
            Assert.True(RuleGridItem.GetKeyEqualityComparer().Equals(a, new RuleGridItem(new EventActionRule { Id = 1 })));
        }

        [Fact]
        public void ThePauseTimerOfRulesThatDisagreeOpensAtZeroResettableAndItsNewTimeIsKeptInMilliseconds()
        {
            var wizard = new EventsActionRulesConfiguratorViewModel();
            wizard.Load();
            // The two rules disagree on both pause time (5000 and 7000) and pause mode.
            var rules = new[]
            {
                new RuleGridItem(new EventActionRule { Id = -1, PauseTime = 5000, PauseMode = EventActionRulePauseMode.Resettable }),
                new RuleGridItem(new EventActionRule { Id = -2, PauseTime = 7000, PauseMode = EventActionRulePauseMode.NonResettable }),
            };
            wizard.Rules.AddItems(rules);
            wizard.Rules.SetSelectedItems(wizard.Rules.Items.ToList());

            // shownDelay starts at MaxValue, so ending at Zero proves the dialog was shown and
            // read.
            TimeSpan shownDelay = TimeSpan.MaxValue;
            var shownMode = EventActionRulePauseMode.NonResettable;
            // The timer ticks on the UI thread. SetDelayTimerCommand opens a modal dialog whose
            // message loop keeps pumping, so Tick fires while the command waits. The handler
            // records what the dialog opened with, enters 90 seconds and non-resettable, and
            // presses OK.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied with ToList because pressing OK closes the dialog, which
                    // removes it from the collection being looped over.
                    foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                    {
                        var pause = (PauseTimerViewModel)dialog.DialogViewModel;
                        shownDelay = pause.Delay;
                        shownMode = pause.PauseMode;
                        pause.Delay = TimeSpan.FromSeconds(90);
                        pause.PauseMode = EventActionRulePauseMode.NonResettable;
                        pause.OkCommand.Execute(null);
                    }
                };
                timer.Start();
                wizard.Rules.SetDelayTimerCommand.Execute(null);
            }

            // Because the rules disagree, the dialog opens at zero delay and in resettable mode
            // instead of showing either rule's values.
            Assert.Equal(TimeSpan.Zero, shownDelay);
            Assert.Equal(EventActionRulePauseMode.Resettable, shownMode);
            // The 90 seconds entered are stored on every selected rule as 90000 milliseconds.
            Assert.All(wizard.Rules.Items, x => Assert.Equal(90000, x.Rule.PauseTime));
            Assert.All(wizard.Rules.Items, x => Assert.Equal(EventActionRulePauseMode.NonResettable, x.Rule.PauseMode));
        }

        [Fact]
        public void TheParameterPickerIsOfferedOnlyForRulesWhoseActionsTakeOneKindOfParameter()
        {
            var snapshot = Add(new global::CentralServer.Action { Title = "Snapshot", ActionType = ActionTypes.ExportSnapshotAction });
            var bookmark = Add(new global::CentralServer.Action { Title = "Bookmark", ActionType = ActionTypes.CreateBookmarkAction });
            var wizard = new EventsActionRulesConfiguratorViewModel();
            wizard.Load();
            var first = new RuleGridItem(new EventActionRule { Id = -1, EventId = 1, ActionId = snapshot.Id });
            var second = new RuleGridItem(new EventActionRule { Id = -2, EventId = 2, ActionId = snapshot.Id });
            var third = new RuleGridItem(new EventActionRule { Id = -3, EventId = 3, ActionId = bookmark.Id });
            wizard.Rules.AddItems(new[] { first, second, third });

            wizard.Rules.SetSelectedItems(new[] { first, second });
            Assert.True(wizard.Rules.Param1Command.CanExecute(null));
            // Both selected rules use the snapshot action, so the picker is enabled and offers the
            // ChannelForSnapshot parameter type.
            Assert.Equal(ParamType.ChannelForSnapshot, wizard.Rules.Param1CommandProperty.Value);

            wizard.Rules.SetSelectedItems(new[] { first, third });
            // Mixing the snapshot action with the bookmark action disables the picker and sets the
            // parameter type to None.
            Assert.False(wizard.Rules.Param1Command.CanExecute(null));
            Assert.Equal(ParamType.None, wizard.Rules.Param1CommandProperty.Value);
        }

        [Fact]
        public void TheWizardsDialogAddsTheRuleOfTheEventPickedInItsListAndTheFocusedActionAndSavesItOnOk()
        {
            var door = Add(new Event { Title = "Door opened", EventType = EventTypes.DataSource });
            var log = Add(new global::CentralServer.Action { Title = "Log it", ActionType = ActionTypes.WriteToApplicationLogAction, TargetId = SystemId.BuiltInCentralServerId });
            var wizard = new EventsActionRulesConfiguratorViewModel();
            wizard.Load();
            using (var form = new Form())
            {
                form.Controls.Add(new EventsActionRulesConfiguratorView(wizard) { Dock = DockStyle.Fill });
                form.Show();
                Application.DoEvents();
                var events = Find<ListBox>(form, "_events");
                // Selection is cleared first, so "Door opened" is the only selected event.
                events.ClearSelected();
                events.SelectedItem = wizard.Events.Items.Single(x => x.Item.Id == door.Id);
                // The action is given as the focused (Current) item rather than a selection.
                // Adding rules uses it with the selected event.
                wizard.Actions.Current = wizard.Actions.Items.Single(x => x.Item.Id == log.Id);
                Find<GarvanexSimpleButton>(form, "_addRules").PerformClick();
                Assert.Single(Find<ListBox>(form, "_rules").Items);
                Find<GarvanexSimpleButton>(form, "_okButton").PerformClick();
            }

            var stored = Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.EventActionRule } }).GetCsObjects<EventActionRule>().Single();
            Assert.Equal(door.Id, stored.EventId);
            Assert.Equal(log.Id, stored.ActionId);
        }

        [Fact]
        public void TheWizardPaintsAnActionWithoutATargetUnderTheNoResourceGroup()
        {
            Add(new global::CentralServer.Action { Title = "Log it", ActionType = ActionTypes.WriteToApplicationLogAction });
            var wizard = new EventsActionRulesConfiguratorViewModel();
            wizard.Load();
            using (var form = new Form { Size = new System.Drawing.Size(1000, 600) })
            {
                form.Controls.Add(new EventsActionRulesConfiguratorView(wizard) { Dock = DockStyle.Fill });
                form.Show();
                Application.DoEvents();
                var actions = Find<ActionsView>(form, "_actions");
                using (var bitmap = new System.Drawing.Bitmap(actions.Width, actions.Height))
                {
                    // Drawing the actions view to a bitmap makes the grid paint its rows before
                    // the grid view is queried.
                    actions.DrawToBitmap(bitmap, new System.Drawing.Rectangle(System.Drawing.Point.Empty, actions.Size));
                }

                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(actions, "_grid").MainView;
                // The parent handle of row 0 is its group row. Its ResourceHtml value is "(none)"
                // because the action was stored without a TargetId.
                Assert.Equal("(none)", view.GetGroupRowValue(view.GetParentRowHandle(0), view.Columns.ColumnByFieldName(nameof(ActionGridItem.ResourceHtml))));
            }
        }

        [Fact]
        public void ASavedRuleIsNamedInTheRulesTableByItsEventAndAction()
        {
            var door = Add(new Event { Title = "Door opened", EventType = EventTypes.DataSource });
            var log = Add(new global::CentralServer.Action { Title = "Log it", ActionType = ActionTypes.WriteToApplicationLogAction });
            var wizard = new EventsActionRulesConfiguratorViewModel();
            wizard.Load();
            // There is one event and one action, so AddRules makes exactly one rule, which
            // OkCommand then saves.
            wizard.AddRules(wizard.Events.Items, wizard.Actions.Items);
            wizard.OkCommand.Execute(null);

            var table = new Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules.EventActionRulesTableViewModel();
            System.Threading.Tasks.Task.Run(() => table.RefreshAsync()).Wait();
            // The table names the rule by the event title and the action title joined with " >> ".
            Assert.Equal("Door opened >> Log it", table.Items.Single().Title);
        }

        [Fact]
        public void TheConditionPickerOpensOnTheRulesCondition()
        {
            var night = Add(new EventCondition { Title = "Night" });
            Add(new EventActionRule { ConditionId = night.Id });
            var wizard = new EventsActionRulesConfiguratorViewModel();
            wizard.Load();
            wizard.Rules.SetSelectedItems(wizard.Rules.Items.ToList());
            string shown = null;
            // The same timer pattern as above, but here the handler only reads the dialog's list
            // and closes it without picking anything.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                    {
                        // The condition dialog holds exactly one ListBox. Its Text is the
                        // displayed text of its selected item, which is the rule's current
                        // condition.
                        shown = FindAll<ListBox>(dialog).Single().Text;
                        dialog.Close();
                    }
                };
                timer.Start();
                wizard.Rules.SetConditionCommand.Execute(null);
            }

            Assert.Equal("Night", shown);
        }

        [Fact]
        public void AVariableConditionEventIsStoredWithItsComparisonAndItsValueMustReadAsItsType()
        {
            var level = Add(new Variable { Title = "Level" });
            var view = new BaseObjectView { ViewModel = new EventViewModel() };
            // The event editor is given only the variable-condition page, under
            // PageViewType.VariableConditionEvent.
            view.ViewInfos.Add(PageViewType.VariableConditionEvent, new ViewInfo
            {
                Text = "Variable condition",
                Activator = () => new ViewWrapper { View = new VariableConditionEventDetailView { ViewModel = new VariableConditionEventDetailViewModel() } }
            });
            view.CreatePages();
            var editor = (EventViewModel)view.ViewModel;
            editor.Open(0);
            // The event type is set after Open so that the new event uses the variable-condition
            // page.
            editor.EventType = EventTypes.VariableCondition;
            var page = editor.GetViewModel<VariableConditionEventDetailViewModel>(PageViewType.VariableConditionEvent);
            page.SourceId = level.Id;
            page.ValueType = VariableValueType.Integer;
            page.Value = "ten";
            // "ten" cannot be read as an Integer, the chosen ValueType, so Value reports an error.
            Assert.NotEmpty(ErrorOf(page, nameof(page.Value)));

            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                Application.DoEvents();
                // The corrected value goes through the page's _value edit control, while the
                // operator is set on the view model.
                Find<GarvanexTextEdit>(form, "_value").EditValue = "10";
                page.Operator = VariableConditionOperator.GreaterOrEqual;
                form.ValidateChildren();
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Event>(editor.Result.Id);
            Assert.Equal(EventTypes.VariableCondition, stored.EventType);
            Assert.Equal(level.Id, stored.SourceId);
            // ParameterHelper.Decode reads the variable-condition data that was saved inside the
            // event.
            var data = global::CentralServer.ParameterHelper.Decode<VariableConditionEventData>(stored);
            Assert.Equal(VariableConditionOperator.GreaterOrEqual, data.Operator);
            Assert.Equal("10", data.Value);
        }

        [Fact]
        public void AVcaEventKeepsItsCameraRuleWhenTheServerCannotReadTheCamerasRules()
        {
            var channel = Add(new DeviceChannel { Title = "Gate camera", ServerId = SystemId.BuiltInCentralServerId });
            var stored = new Event { Title = "Gate line", EventType = EventTypes.VcaEvent, SourceId = channel.Id };
            // Encode writes the VCA rule id and title into the event before it is stored.
            new VcaEventData { VcaId = "rule-1", VcaTitle = "Line 1" }.Encode(stored);
            stored = Add(stored);

            var view = new BaseObjectView { ViewModel = new EventViewModel() };
            view.ViewInfos.Add(PageViewType.VcaEvent, new ViewInfo
            {
                Text = "Analytics",
                Activator = () => new ViewWrapper { View = new VcaEventDetailView { ViewModel = new VcaEventDetailViewModel() } }
            });
            view.CreatePages();
            var editor = (EventViewModel)view.ViewModel;
            editor.Open(stored.Id);
            var page = editor.GetViewModel<VcaEventDetailViewModel>(PageViewType.VcaEvent);
            Assert.Equal("Line 1", page.VcaTitle);
            Assert.True(page.HasServer);

            // The stand-in has no camera: no rules are read, so none can be picked.
            page.LoadServerDataCommand.Execute(null);
            Assert.Empty(page.VcaRules);
            // With no rules read there is nothing to pick, so the rule picker command is disabled.
            Assert.False(page.SelectVcaRuleCommand.CanExecute(null));

            page.Title = "Gate line crossing";
            // Save still succeeds, and the VcaId and VcaTitle stored earlier survive even though
            // the camera's rules could not be read.
            Assert.True(editor.Save());
            var data = global::CentralServer.ParameterHelper.Decode<VcaEventData>(Session.DataManager.LoadObjectEx<Event>(stored.Id));
            Assert.Equal("rule-1", data.VcaId);
            Assert.Equal("Line 1", data.VcaTitle);
        }

        [Fact]
        public void ANewVariableIsStoredOnTheContextsServerAndItsServerIsFixedOnceStored()
        {
            var editor = Accept<VariableViewModel>(new VariableView(), 0, new ResourceContext { Server = BuiltInServer }, (form, vm) =>
            {
                // On a new variable the server picker is enabled, and the context's server is used
                // when none is picked.
                Assert.True(vm.GetViewModel<VariableDetailViewModel>(PageViewType.Details).SelectServerCommand.CanExecute(null));
                Find<GarvanexTextBox>(form, "_title").Edit.EditValue = "Tank level";
            });

            var stored = Session.DataManager.LoadObjectEx<Variable>(editor.Result.Id);
            Assert.Equal("Tank level", stored.Title);
            Assert.Equal(SystemId.BuiltInCentralServerId, stored.ServerId);

            var page = OpenEditor<VariableViewModel, VariableDetailViewModel>(stored.Id).GetViewModel<VariableDetailViewModel>(PageViewType.Details);
            Assert.Equal("Tank level", page.Title);
            // Once stored, the variable's server is fixed and the picker is disabled.
            Assert.False(page.SelectServerCommand.CanExecute(null));
        }

        [Fact]
        public void ANewIndicatorGetsFiveStatesInOrderAndKeepsTheFirstStatesNewTitleOnlyWhenItIsNotBlank()
        {
            var editor = Accept<IndicatorViewModel>(new IndicatorView(), 0, null, (form, vm) =>
            {
                var page = vm.GetViewModel<IndicatorDetailViewModel>(PageViewType.Details);
                page.Title = "Tank";
                // The timer answers the server picker: it selects the first item of the dialog's
                // first ListBox and sets DialogResult to OK, which closes the modal dialog.
                using (var timer = new Timer { Interval = 200 })
                {
                    // The server picker: its first (only) server is accepted.
                    timer.Tick += (s, e) =>
                    {
                        foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                        {
                            FindAll<ListBox>(dialog).First().SelectedIndex = 0;
                            dialog.DialogResult = DialogResult.OK;
                        }
                    };
                    timer.Start();
                    // ExecuteSelectServerIdCommand opens the picker modally and returns only after
                    // the timer has answered it.
                    page.ExecuteSelectServerIdCommand();
                }

                Assert.Equal(SystemId.BuiltInCentralServerId, page.ServerId);
                var stateEditor = Find<IndicatorStateEditorView>(form, "_editor");
                var title = Find<GarvanexTextBox>(stateEditor, "_title");
                // A new indicator's first state starts with the default title from the resources.
                Assert.Equal(Garvanex.Shell.Properties.Resources.IndicatorTitle_State1, title.Edit.EditValue);

                title.Edit.EditValue = " ";
                stateEditor.ValidateChildren();
                // A blank title of one space is applied, but the first state keeps its default
                // title.
                Find<GarvanexSimpleButton>(stateEditor, "_apply").PerformClick();
                Assert.Equal(Garvanex.Shell.Properties.Resources.IndicatorTitle_State1, page.IndicatorStatesPageViewModel.States[0].Title);

                title.Edit.EditValue = "Empty";
                stateEditor.ValidateChildren();
                // A non-blank title is applied and replaces the default title of the first state.
                Find<GarvanexSimpleButton>(stateEditor, "_apply").PerformClick();
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Indicator>(editor.Result.Id);
            Assert.Equal("Tank", stored.Title);
            // The stored indicator has five states in order. Only the first carries the new title;
            // the rest keep their resource defaults.
            Assert.Equal(new[] { "Empty", Garvanex.Shell.Properties.Resources.IndicatorTitle_State2, Garvanex.Shell.Properties.Resources.IndicatorTitle_State3,
                Garvanex.Shell.Properties.Resources.IndicatorTitle_State4, Garvanex.Shell.Properties.Resources.IndicatorTitle_State5 }, stored.States.Select(x => x.Title).ToArray());
            // The first state is stored with black as its colour.
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), stored.States[0].ArgbColor);
        }

        /// <summary>
        /// The states page of an indicator with one state ("Empty"), shown in a window; the test
        /// works its table's and state editor's view models.
        /// </summary>
        private static void EditStates(Action<IndicatorStatesTableViewModel, IndicatorStateEditorViewModel> edit)
        {
            var page = new IndicatorStatesPageViewModel();
            page.States.Add(new Indicator.State { Title = "Empty", ArgbColor = System.Drawing.Color.Black.ToArgb() });
            // The page is given one state and then loaded before a view is attached to it.
            page.Load();
            using (var form = new Form())
            {
                var view = new IndicatorStatesPageView();
                form.Controls.Add(view);
                form.Show();
                // The view model is attached after the form is shown. The table and state editor
                // view models are then reached by walking the view's controls.
                view.ViewModel = page;
                edit((IndicatorStatesTableViewModel)FindAll<IndicatorStatesTableView>(view).Single().ViewModel,
                    (IndicatorStateEditorViewModel)FindAll<IndicatorStateEditorView>(view).Single().ViewModel);
            }
        }

        [Fact]
        public void AnAppliedStateIsDrawnAgainInTheStatesTable()
        {
            EditStates((table, editor) =>
            {
                var updates = 0;
                // Every ListItemUpdated raised by the table is counted, which measures how many
                // times a row is drawn again.
                table.ListItemUpdated += (s, e) => updates++;
                editor.Title.Value = "Full";
                editor.ApplyCommand.Execute(null);
                // One apply raises exactly one row update in the table.
                Assert.Equal(1, updates);
            });
        }

        [Fact]
        public void CancelThrowsAwayTheStateEditorsUnappliedTitle()
        {
            EditStates((table, editor) =>
            {
                editor.Title.Value = "Full";
                editor.CancelCommand.Execute(null);
                // Cancel drops the unapplied "Full" and restores the state's title "Empty".
                Assert.Equal("Empty", editor.Title.ValueT);
            });
        }
}
}
