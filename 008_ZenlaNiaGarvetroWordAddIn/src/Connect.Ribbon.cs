using Microsoft.Office.Core;
using System;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using Extensibility;
using ZenlaNia.ApplicationInsights;
using Window = Microsoft.Office.Interop.Word.Window;

namespace ZenlaNia.Garvetro.WordAddIn
{
   /// <summary>
   /// For Ribbon
   /// </summary>
   public partial class Connect
   {
      #region Ribbon

      #region Bibliography-GroupingSet Dropdown

      /// <summary>
      /// returns the number of options as an integer for the dropdown ribbon control.
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public int GetBibliographyGroupingSetsCount(IRibbonControl o)
      {
         // These callbacks cast Context to a Word Window without a null check. A call with no
         // window context throws here.
         return UIController.GetBibliographyGroupingSetsCount(o, (Window)o.Context);
      }
      /// <summary>
      /// returns the Id of the selected item by the index. The Id is afterwards used in GetLabel function for the sales volume label.
      /// </summary>
      /// <param name="o"></param>
      /// <param name="index"></param>
      /// <returns></returns>
      public string GetBibliographyGroupingSetsId(IRibbonControl o, int index)
      {
         return UIController.GetBibliographyGroupingSetsId(index, (Window)o.Context);
      }
      /// <summary>
      /// returns the label of the item at the given index.
      /// </summary>
      /// <param name="o"></param>
      /// <param name="index"></param>
      /// <returns></returns>
      public string GetBibliographyGroupingSetsName(IRibbonControl o, int index)
      {
         return UIController.GetBibliographyGroupingSetsName(index, (Window)o.Context);
      }
      public string GetSelectedBibliographyGroupingSetsId(IRibbonControl o)
      {
         return UIController.GetSelectedBibliographyGroupingSetsId((Window)o.Context);
      }

      /// <summary>
      /// Starts a command when a dropdown list item was changed.
      /// </summary>
      /// <param name="o"></param>
      /// <param name="name">name by the dropdown list item</param>
      /// <param name="index"></param>
      public void BibliographyGroupingSetsListClick(IRibbonControl o, string name, int index)
      {
         try
         {
            // Ribbon state can be stale. Re-checking the enabled state and refreshing keeps a
            // disabled control from acting.
            if (!GetRibbonControlEnabledState(o))
            {
               Telemetry.TrackTrace("Ribbon: CitationStyleListClick & GetRibbonControlEnabledState == false!", SeverityLevel.Warning);
               UIController.Refresh();
               return;
            }

            UIController.ChangeBibliographyGroupingSets(index, (Window)o.Context);
         }
         catch (Exception e)
         {
            Telemetry.TrackException(e);
            WordEngine.ShowExceptionDialog(e);
         }
      }
      #endregion

      #region CitationStyle Dropdown

      /// <summary>
      /// returns the number of options as an integer for the dropdown ribbon control.
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public int GetCitationStylesCount(IRibbonControl o)
      {
         return UIController.GetCitationStylesCount(o);
      }
      /// <summary>
      /// returns the Id of the selected item by the index. The Id is afterwards used in GetLabel function for the sales volume label.
      /// </summary>
      /// <param name="o"></param>
      /// <param name="index"></param>
      /// <returns></returns>
      public string GetCitationStyleId(IRibbonControl o, int index)
      {
         return UIController.GetCitationStyleId(index);
      }
      /// <summary>
      /// returns the label of the item at the given index.
      /// </summary>
      /// <param name="o"></param>
      /// <param name="index"></param>
      /// <returns></returns>
      public string GetCitationStyleName(IRibbonControl o, int index)
      {
         return UIController.GetCitationStyleName(index);
      }
      public string GetSelectedCitationStyleId(IRibbonControl o)
      {
         try
         {
            // Context can be null, for example when no document window is active. A null window is
            // passed on instead of being cast.
            if (o.Context is null)
               return UIController.GetSelectedCitationStyleId(null);

            return UIController.GetSelectedCitationStyleId((Microsoft.Office.Interop.Word.Window)o.Context);

         }
         catch (Exception e)
         {
            Telemetry.TrackException(e);
            return UIController.GetSelectedCitationStyleId(null);
         }
      }

      /// <summary>
      /// Starts a command when a dropdown list item was changed.
      /// </summary>
      /// <param name="o"></param>
      /// <param name="name">name by the dropdown list item</param>
      /// <param name="index"></param>
      public void CitationStyleListClick(IRibbonControl o, string name, int index)
      {
         try
         {
            if (!GetRibbonControlEnabledState(o))
            {
               Telemetry.TrackTrace("Ribbon: CitationStyleListClick & GetRibbonControlEnabledState == false!", SeverityLevel.Warning);
               UIController.Refresh();
               return;
            }
            if (o.Context is null)
               UIController.ChangeCitationStyle(index, null);
            else
               UIController.ChangeCitationStyle(index, (Window)o.Context);
         }
         catch (Exception e)
         {
            Telemetry.TrackException(e);
            WordEngine.ShowExceptionDialog(e);
         }
      }

      #endregion

      /// <summary>
      /// Is called when the Ribbon is loaded.
      /// </summary>
      /// <param name="control"></param>
      public void GarvetroWordAddInRibbonOnLoad(IRibbonUI control)
      {
         UIController.SetRibbon(control);
      }

      /// <summary>
      /// returns the image as an IPictureDisp for the ribbon control
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public stdole.IPictureDisp GetRibbonImage(IRibbonControl o)
      {
         return UIController.GetImage(o.Id);
      }
      /// <summary>
      /// returns the description of the ribbon control.
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public string GetRibbonControlDescription(IRibbonControl o)
      {
         // The tab's own description depends on the host version: "GARVETRO" on 2013 up to before
         // 16, and "Garvetro" otherwise or if the version check fails.
         if (o.Id == "Garvetro_WordAddInTab")
         {
            try
            {
               if (ZenlaNia.Garvetro.WordAddIn.Interop.ApplicationUtility.IsWord2013OrHigher(WordEngine.Application))
               {
                  if (ZenlaNia.Garvetro.WordAddIn.Interop.ApplicationUtility.GetVersion(WordEngine.Application) < 16)
                     return "GARVETRO";
                  else
                     return "Garvetro";

               }

            }
            catch (Exception e)
            {
               Telemetry.TrackException(e);
            }

            return "Garvetro";
         }

         return UIController.GetControlDescription(o.Id);
      }
      /// <summary>
      /// returns the enabled state of the ribbon control.
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public Boolean GetRibbonControlEnabledState(IRibbonControl o)
      {
         return UIController.GetControlEnabledState(o, o.Id);
      }

      public string GetRibbonControlSupertip(IRibbonControl o)
      {
         return UIController.GetControlSupertip(o.Id);
      }
      public string GetRibbonControlScreentip(IRibbonControl o)
      {
         return UIController.GetControlScreentip(o.Id);
      }

      /// <summary>
      /// returns the visible state of the ribbon control
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public Boolean GetRibbonControlVisible(IRibbonControl o)
      {
         return UIController.GetControlVisible(o.Id, (Window)o.Context);
      }

      /// <summary>
      /// returns the marked state for toggle button ribbon control
      /// </summary>
      /// <param name="o"></param>
      /// <returns></returns>
      public bool GetRibbonControlPressedState(IRibbonControl o)
      {
         if (o.Context is null)
            return UIController.GetControlPressedState(o.Id, null);
         return UIController.GetControlPressedState(o.Id, (Window)o.Context);
      }

      /// <summary>
      /// Starts a command.
      /// </summary>
      /// <param name="o"></param>
      public void PerformRibbonCommand(IRibbonControl o)
      {
         // A click on a control that the current state says is disabled only refreshes the ribbon
         // and runs no command.
         if (!GetRibbonControlEnabledState(o))
         {
            Telemetry.TrackTrace("Ribbon: PerformRibbonCommand & GetRibbonControlEnabledState == false!", SeverityLevel.Warning);
            UIController.Refresh();
         }
         else
            UIController.PerformCommand(o.Tag);
      }
      /// <summary>
      /// Starts a command for toggle button ribbon controls.
      /// </summary>
      /// <param name="o"></param>
      /// <param name="pressed"></param>
      public void PerformRibbonCommandPressed(IRibbonControl o, bool pressed)
      {
         // Unlike PerformRibbonCommand, this method does not re-check the enabled state before
         // running.
         UIController.PerformCommandPressed(o.Tag, pressed);
      }
      #region Projects

      public int GetKnownProjectsCount(IRibbonControl o)
      {
         return UIController.GetKnownProjectsCount(o);
      }

      public string GetKnownProjectId(IRibbonControl o, int index)
      {
         return UIController.GetKnownProjectId(index);
      }

      public string GetKnownProjectName(IRibbonControl o, int index)
      {
         return UIController.GetKnownProjectName(index);
      }

      public string GetKnownProjectScreentip(IRibbonControl o, int index)
      {
         return UIController.GetKnownProjectScreentip(index);
      }

      public string GetKnownProjectSupertip(IRibbonControl o, int index)
      {
         return UIController.GetKnownProjectSupertip(index);
      }

      public stdole.IPictureDisp GetKnownProjectIcon(IRibbonControl o, int index)
      {
         return UIController.GetKnownProjectIcon(index);
      }

      public string GetDocumentWrapperProjectId(IRibbonControl o)
      {
         try
         {
            if (o.Context is null)
               return UIController.GetDocumentWrapperProjectId(null);

            return UIController.GetDocumentWrapperProjectId((Microsoft.Office.Interop.Word.Window)o.Context);
         }
         catch
         {
            return UIController.GetDocumentWrapperProjectId(null);
         }
      }

      public void ChangeProject(IRibbonControl o, string name, int index)
      {
         try
         {
            if (!GetRibbonControlEnabledState(o))
            {
               Telemetry.TrackTrace("Ribbon: ChangeProject & GetRibbonControlEnabledState == false!", SeverityLevel.Warning);
               UIController.Refresh();
               return;
            }

            if (o.Context is null)
               UIController.ChangeProject(name, index, null);
            else
               UIController.ChangeProject(name, index, (Window)o.Context);
         }
         catch (Exception e)
         {
            Telemetry.TrackException(e);
            WordEngine.ShowExceptionDialog(e);
         }
      }
      #endregion

      #region Helper
      /// <summary>
      /// Only the identified control is invalidated, so the host re-queries just that control's
      /// callbacks.
      /// </summary>
      internal void RefreshRibbonControl(RibbonControlIdentifier controlIdentifier)
      {
         UIController.RefreshControl(controlIdentifier);
      }


      #endregion
      #endregion
   }
}
