using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Reflection;
using Application = Microsoft.Office.Interop.Word.Application;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
	/// <summary>
	/// Keeps the legacy "Garvetro" command bar in step with the add-in state and turns its clicks and
	/// list choices into commands.
	/// </summary>
	internal class CommandBar2003
	{
		#region Fields

		private CommandBar _officeWord2003CommandBar;
		private List<CommandBarControl> _controls = new List<CommandBarControl>();

		#endregion

		#region Constructors

		internal CommandBar2003()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Only detaches the bridge event handlers; the bar and its controls are left in place.
		/// </summary>
		internal void Delete()
		{
			Observe(false);
		}

		internal void InvalidateControl(string controlId)
		{
			// No control is touched while Word is shutting down, and unknown control ids are
			// ignored.
			if (WordEngine.Closing)
				return;

			RibbonControlIdentifier identifier;
			if (!Enum.TryParse(controlId, out identifier))
				return;

			InvalidateControl(identifier);
		}

		internal void InvalidateControl(RibbonControlIdentifier identifier)
		{
			if (WordEngine.Application == null)
				return;

			try
			{

				// Reading Visible on a stale COM reference can throw; in that case the bar is
				// looked up again by name before giving up.
				try
				{
					if (_officeWord2003CommandBar == null || !_officeWord2003CommandBar.Visible || WordEngine.Application == null)
					{
						return;
					}
				}
				catch
				{
					_officeWord2003CommandBar = ((Application)WordEngine.Application).CommandBars["Garvetro"];
					if (_officeWord2003CommandBar == null)
						return;
				}

				var control = _officeWord2003CommandBar.FindControl(Type.Missing, Type.Missing, identifier.ToString(), Type.Missing, true);

				if (control == null)
					return;

				control.Caption = UIController.GetControlDescription(identifier);
				control.TooltipText = UIController.GetControlScreentip(identifier);
				control.Enabled = UIController.GetControlEnabledState(null, identifier);

				// A disabled control keeps only caption, tooltip and state; its list is not
				// rebuilt.
				if (!control.Enabled)
					return;

				switch (identifier)
				{
					case RibbonControlIdentifier.Garvetro_CitationStyleDropDown:
						{
							var comboBox = control as CommandBarComboBox;
							comboBox.Enabled = true;
							comboBox.Visible = true;
							// The list is rebuilt from scratch each time, so ListIndex is only set
							// when a matching id is found and otherwise stays as Clear left it.
							comboBox.Clear();

							var selectedCitationStyleId = UIController.GetSelectedCitationStyleId();
							// One extra line is reserved past the known styles; after the loop the
							// "change style" entry is appended as that last item, so with 5 styles
							// DropDownLines is 6, styles sit at indices 1..5 and the dialog entry
							// at 6.
							comboBox.DropDownLines = WordEngine.GarvetroEngine.CitationStyleManager.KnownCitationStyles.Count + 1;
							for (int i = 0; i < comboBox.DropDownLines - 1; i++)
							{
								comboBox.AddItem(UIController.GetCitationStyleName(i), i + 1);

								if (UIController.GetCitationStyleId(i) == selectedCitationStyleId)
								{
									comboBox.ListIndex = i + 1;
								}
							}
							comboBox.Width = 200;
							comboBox.AddItem(UIController.GetControlDescription(RibbonControlIdentifier.Garvetro_ChangeCitationStyle.ToString()), Type.Missing);
						}
						break;

					case RibbonControlIdentifier.Garvetro_ProjectList:
						{
							var comboBox = control as CommandBarComboBox;
							comboBox.Enabled = true;
							comboBox.Visible = true;
							comboBox.Clear();

							var documentWrapperProjectId = UIController.GetDocumentWrapperProjectId();
							// One slot more than the known projects leaves room for the "open and
							// change project" entry appended after the loop.
							comboBox.DropDownLines = UIController.GetKnownProjectsCount() + 1;
							for (int i = 0; i < comboBox.DropDownLines - 1; i++)
							{
								comboBox.AddItem(UIController.GetKnownProjectName(i), i + 1);

								if (documentWrapperProjectId == UIController.GetKnownProjectId(i))
								{
									comboBox.ListIndex = i + 1;
								}
							}
							comboBox.Width = 200;
							comboBox.AddItem(UIController.GetControlDescription(RibbonControlIdentifier.Garvetro_OpenAndChangeProject.ToString()), Type.Missing);
						}
						break;

					case RibbonControlIdentifier.Garvetro_PublicationPaneButton:
						{
							var button = control as CommandBarButton;
							button.State = UIController.GetControlPressedState(identifier) ? MsoButtonState.msoButtonDown : MsoButtonState.msoButtonUp;
						}
						break;
				}
			}
			catch (Exception ex)
			{
				Gibraltar.Agent.Log.Error(ex, null, ex.Message, null);
			}
			finally
			{
				// The template is saved even when the update failed or returned early inside the
				// try, since toolbar changes are stored in it.
				WordAddInTemplate.Save();
			}
		}

		internal void Refresh()
		{
			try
			{
				foreach (var item in _controls)
				{
					// Each control's Tag holds its identifier name, which the string overload
					// parses back.
					InvalidateControl(item.Tag);
				}
			}
			catch (Exception ex)
			{
				Gibraltar.Agent.Log.Error(ex, null, ex.Message, null);
			}
		}

		private void Observe(bool start)
		{
			if (start)
			{
				Interop.VBABridge.CitationStyleChanged += VBABridge_CitationStyleChanged;
				Interop.VBABridge.ProjectChanged += VBABridge_ProjectChanged;
			}
			else
			{
				Interop.VBABridge.CitationStyleChanged -= VBABridge_CitationStyleChanged;
				Interop.VBABridge.ProjectChanged -= VBABridge_ProjectChanged;
			}
		}

		private void Button_Click(CommandBarButton Ctrl, ref bool CancelDefault)
		{
			RibbonControlIdentifier identifier;
			if (!Enum.TryParse(Ctrl.Tag, out identifier))
				return;

			PerformCommandType command;

			switch (identifier)
			{
				case RibbonControlIdentifier.Garvetro_About:
					command = PerformCommandType.ShowAboutDialog;
					break;
				case RibbonControlIdentifier.Garvetro_ConvertGarvetroTaggedCitations:
					command = PerformCommandType.ConvertGarvetroTaggedCitations;
					break;
				case RibbonControlIdentifier.Garvetro_ConvertEndNoteCitations:
					command = PerformCommandType.ConvertEndNoteCitations;
					break;
				case RibbonControlIdentifier.Garvetro_CopyReferencesToGarvetroProject:
					command = PerformCommandType.CopyReferencesToGarvetroProject;
					break;
				case RibbonControlIdentifier.Garvetro_ShowDocumentOptionsDialog:
					command = PerformCommandType.ShowDocumentOptionsDialog;
					break;
				case RibbonControlIdentifier.Garvetro_Manual:
					command = PerformCommandType.ShowManual;
					break;
				case RibbonControlIdentifier.Garvetro_RefreshPublication:
					command = PerformCommandType.RefreshPublication;
					break;
				case RibbonControlIdentifier.Garvetro_CitationsSaveAsPlainText:
					command = PerformCommandType.SaveAsPlainText;
					break;
				case RibbonControlIdentifier.Garvetro_CitationsSaveAsPlainTextWithPlaceholder:
					command = PerformCommandType.SaveAsPlainTextWithPlaceholder;
					break;
				case RibbonControlIdentifier.Garvetro_Support:
					command = PerformCommandType.ShowSupport;
					break;
				// Identifiers without a mapped command are ignored.
				default:
					return;
			}

			UIController.PerformCommand(command);
		}

		private void CitationStyleDropDown_Change(CommandBarComboBox Ctrl)
		{
			// Toolbar changes and bridge events share one handler that reads the current selection
			// from the bar itself.
			VBABridge_CitationStyleChanged(null, EventArgs.Empty);
		}

		private void VBABridge_CitationStyleChanged(object sender, EventArgs e)
		{
			try
			{
				var comboBox = _officeWord2003CommandBar.FindControl(Type.Missing, Type.Missing, RibbonControlIdentifier.Garvetro_CitationStyleDropDown.ToString(), Type.Missing, true) as CommandBarComboBox;
				// ListIndex equal to DropDownLines means the trailing "change style" entry was
				// picked, not a style; otherwise ListIndex is 1-based, so it is shifted down by
				// one to the style index.
				if (comboBox.ListIndex == comboBox.DropDownLines)
				{
					UIController.PerformCommand(PerformCommandType.ShowCitationStyleDialog);
					UIController.RefreshControl(RibbonControlIdentifier.Garvetro_CitationStyleDropDown);
				}
				else
				{
					UIController.ChangeCitationStyle(comboBox.ListIndex - 1);
				}
			}
			catch (Exception ex)
			{
				Gibraltar.Agent.Log.Error(ex, null, ex.Message, null);
			}
			finally
			{
				WordAddInTemplate.Save();
			}
		}

		private void ProjectDropDown_Change(CommandBarComboBox Ctrl)
		{
			VBABridge_ProjectChanged(null, EventArgs.Empty);
		}

		private void VBABridge_ProjectChanged(object sender, EventArgs e)
		{
			try
			{
				var comboBox = _officeWord2003CommandBar.FindControl(Type.Missing, Type.Missing, RibbonControlIdentifier.Garvetro_ProjectList.ToString(), Type.Missing, true) as CommandBarComboBox;
				// Same layout as the style list: the last entry opens another project, and the
				// others map to known project index ListIndex - 1.
				if (comboBox.ListIndex == comboBox.DropDownLines)
				{
					UIController.PerformCommand(PerformCommandType.OpenAndChangeProject);
					UIController.RefreshControl(RibbonControlIdentifier.Garvetro_ProjectList);
				}
				else
				{
					UIController.ChangeProject(comboBox.Text, comboBox.ListIndex - 1);
				}
			}
			catch (Exception ex)
			{
				Gibraltar.Agent.Log.Error(ex, null, ex.Message, null);
			}
			finally
			{
				WordAddInTemplate.Save();
			}
		}

		private void StateButton_Click(CommandBarButton Ctrl, ref bool CancelDefault)
		{
			RibbonControlIdentifier identifier;
			if (!Enum.TryParse(Ctrl.Tag, out identifier))
				return;

			PerformCommandType command;

			switch (identifier)
			{
				case RibbonControlIdentifier.Garvetro_PublicationPaneButton:
					command = PerformCommandType.ShowPublicationPane;
					break;
				default:
					return;
			}

			// The button state is toggled here before the command runs, and the command is told
			// the new pressed state.
			if (Ctrl.State == MsoButtonState.msoButtonDown)
			{
				Ctrl.State = MsoButtonState.msoButtonUp;
				UIController.PerformCommandPressed(command, false);
			}
			else
			{
				Ctrl.State = MsoButtonState.msoButtonDown;
				UIController.PerformCommandPressed(command, true);
			}
		}

		#endregion
	}

}
