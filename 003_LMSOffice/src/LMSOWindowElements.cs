/*
 * Reads the current value or state of a control in another window through UI Automation, starting
 * from a window handle or a known parent element. A caller describes the path to the control as
 * property conditions; the search narrows level by level and, at the end, hands each matching
 * element to GetValue. GetValue reads the control's value in the way suited to the requested
 * control type. The result text, or a "does not exist" message naming the first condition that
 * matched nothing, comes back through the ref string, and the matches come back through the ref
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace LMSOffice
{
  /// <summary>
  /// One search step: the automation property to test and the value it must equal. Id is an object
  /// because property values differ in type, for example strings for names and numbers for process
  /// ids.
  /// </summary>
  class LMSOWindowElemntCondition
  {
    public LMSOWindowElemntCondition(AutomationProperty _autProperty, object _sId)
    {
      autProperty = _autProperty;
      Id = _sId;
    }

    public AutomationProperty autProperty { get; set; }
    public object Id { get; set; }
  }

  class LMSOWindowElements
  {

    /// <summary>
    /// Exact-match form: passes PropertyConditionFlags.None, so string values must match case for
    /// case.
    /// </summary>
    public static bool GetElementText(IntPtr? hWnd, AutomationElement aeParenteElement, List<LMSOWindowElemntCondition> Conditions, ControlType cType, ref string sValue, ref AutomationElementCollection FoundElements)
    {
      return FindElementsRecursive(hWnd, aeParenteElement, Conditions, cType, ref sValue, ref FoundElements, PropertyConditionFlags.None);
    }
    /// <summary>
    /// Same search, but the caller picks the flags, for example IgnoreCase for names whose case may
    /// vary.
    /// </summary>
    public static bool GetElementText(IntPtr? hWnd, AutomationElement aeParenteElement, List<LMSOWindowElemntCondition> Conditions, ControlType cType, ref string sValue, ref AutomationElementCollection FoundElements, PropertyConditionFlags CaseCondition)
    {
      return FindElementsRecursive(hWnd, aeParenteElement, Conditions, cType, ref sValue, ref FoundElements, CaseCondition);
    }
    
    /// <summary>
    /// Uses the first condition to search only the direct children of the parent, then moves down
    /// into the first match with the rest of the list. Example: [AutomationId "a", Name "b"] with
    /// cType Edit finds child "a" of the window, then children of that element named "b", and reads
    /// the Value of the first Edit among them.
    /// </summary>
    public  static bool FindElementsRecursive(IntPtr? hWnd, AutomationElement aeParenteElement, List<LMSOWindowElemntCondition> Conditions, ControlType cType, ref string sValue, ref AutomationElementCollection FoundElements, PropertyConditionFlags CaseCondition)
    {
      bool bFound = false;

      // Only the top call can take a handle; recursive calls pass a parent element and a null
      // handle.
      if (aeParenteElement == null)
      {
        aeParenteElement = AutomationElement.FromHandle((IntPtr)hWnd);
      }

      // An empty list returns false and leaves both sValue and FoundElements as they were.
      if (Conditions.Count > 0)
      {
        LMSOWindowElemntCondition lc = Conditions[0];

        FoundElements = aeParenteElement.FindAll(TreeScope.Children,
                            new PropertyCondition(lc.autProperty, lc.Id, CaseCondition));

        // The caller's list is consumed, one condition per level, so it is shorter or empty after
        // the call and must be rebuilt before it can be reused.
        Conditions.RemoveAt(0);

        if (FoundElements == null || FoundElements.Count == 0)
        {
          // ProgrammaticName looks like "AutomationElementIdentifiers.AutomationIdProperty", so
          // the message becomes "AutomationIdProperty [a] does not exist".
          sValue = String.Format("{0} [{1}] does not exist", lc.autProperty.ProgrammaticName.Replace("AutomationElementIdentifiers.", ""), lc.Id);
        }
        else if (Conditions.Count == 0)
        {
          // start last element
          bFound = true;
          // Several siblings can match; the first one whose control type matches and whose value
          // can be read wins.
          foreach (AutomationElement ae in FoundElements)
          {
            string sType = cType.ProgrammaticName;
            string sCType = ae.Current.ControlType.ProgrammaticName;

            bFound = GetValue(ae, cType, ref sValue);
            if (bFound)
            {
              break;
            }
          }
        }
        else
        {
          // Only the first match goes deeper, so a path is followed into the first matching
          // sibling at each level and the others are not tried. FoundElements is overwritten with
          // the deeper level's matches.
          bFound = FindElementsRecursive(null, FoundElements[0], Conditions, cType, ref sValue, ref FoundElements, CaseCondition);
        }
      }

      return bFound;
    }

    /// <summary>
    /// Two-level search: an optional parent is located within the given scope, then every
    /// descendant at any depth under it is matched against Condition, using exact-match string
    /// comparison. A null ParentCondition starts from the window itself.
    /// </summary>
    public static bool GetElementText(IntPtr? hWnd, LMSOWindowElemntCondition ParentCondition, TreeScope treeScopeParent, LMSOWindowElemntCondition Condition, ControlType cType, ref string sValue, ref AutomationElementCollection FoundElements)
    {
      bool bFound = false;

      AutomationElement aeParent = AutomationElement.FromHandle((IntPtr)hWnd);
      AutomationElement aeMyParent = null;

      if (ParentCondition == null)
      {
        aeMyParent = aeParent;
      }
      else
      {
        // FindFirst returns null when nothing matches, which leads to the message below.
        aeMyParent = aeParent.FindFirst(treeScopeParent, new PropertyCondition(ParentCondition.autProperty, ParentCondition.Id));
      }

      if (aeMyParent == null)
      {
        sValue = String.Format("{0} [{1}] does not exist", ParentCondition.autProperty.ProgrammaticName.Replace("AutomationElementIdentifiers.", ""), ParentCondition.Id);
        return false; 
      }

      // Unlike FindElementsRecursive, this searches all descendants, not only children.
      FoundElements = aeMyParent.FindAll(TreeScope.Descendants,
                            new PropertyCondition(Condition.autProperty, Condition.Id));

      if (FoundElements == null || FoundElements.Count == 0)
      {
        sValue = String.Format("{0} [{1}] does not exist", Condition.autProperty.ProgrammaticName.Replace("AutomationElementIdentifiers.", ""), Condition.Id);
        return false;
      }
      

      if (bFound == false)
      {
        foreach (AutomationElement ae in FoundElements)
        {
          string sType = cType.ProgrammaticName;
          string sCType = ae.Current.ControlType.ProgrammaticName;

          bFound = GetValue(ae, cType, ref sValue);
          if (bFound)
          {
            break;
          }
        }
      }

      return bFound;
    }

    /// <summary>
    /// Returns false and leaves sValue untouched when the element's control type differs from
    /// cType. Most types give their Name or their ValuePattern value. Check boxes give "True" or
    /// "False", and tree items give the name of their expand/collapse state, such as "Expanded".
    /// </summary>
    private static bool GetValue(AutomationElement ae, ControlType cType, ref string sValue)
    {
      bool bFound = false;
      string sType = cType.ProgrammaticName;
      string sCType = ae.Current.ControlType.ProgrammaticName;

      if (sType == sCType && cType.Id == ControlType.Button.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.Edit.Id)
      {
        // GetCurrentPropertyValue does not throw when the pattern is missing. It returns
        // AutomationElement.NotSupported, which is then turned into text.
        sValue = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty).ToString();
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.CheckBox.Id)
      {
        object o;
        // A check box without a toggle pattern counts as not found.
        if (ae.TryGetCurrentPattern(TogglePattern.Pattern, out o))
        {
          TogglePattern tp = o as TogglePattern;
          sValue = (tp.Current.ToggleState == System.Windows.Automation.ToggleState.On).ToString();
          bFound = true;
        }
      }
      else if (sType == sCType && cType.Id == ControlType.TreeItem.Id)
      {
        ExpandCollapsePattern epcp = null;
        // GetCurrentPattern throws InvalidOperationException when the element does not support the
        // pattern; that is treated as not found.
        try
        {
          epcp = ae.GetCurrentPattern(ExpandCollapsePattern.Pattern) as ExpandCollapsePattern;
        }
        catch (InvalidOperationException)
        {
          bFound = false;
        }

        if (epcp != null)
        {
          sValue = epcp.Current.ExpandCollapseState.ToString();
          bFound = true;
        }
      }
      else if (sType == sCType && cType.Id == ControlType.Image.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.ComboBox.Id)
      {
        sValue = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty).ToString();
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.Pane.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.Hyperlink.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.List.Id)
      {
        sValue = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty).ToString();
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.ListItem.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.ComboBox.Id)
      {
        sValue = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty).ToString();
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.MenuItem.Id)
      {
        object oValue = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty);
        // Menu items that expose no value fall back to their visible name.
        sValue = oValue == AutomationElement.NotSupported ? ae.Current.Name : oValue.ToString();
        bFound = true;
        object o;
        // For a toggleable menu item the checked state replaces the value read above.
        if (ae.TryGetCurrentPattern(TogglePattern.Pattern, out o))
        {
          TogglePattern tp = o as TogglePattern;
          sValue = (tp.Current.ToggleState == System.Windows.Automation.ToggleState.On).ToString();
          bFound = true;
        }
      }
      else if (sType == sCType && cType.Id == ControlType.Custom.Id)
      {
        sValue = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty).ToString();
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.Text.Id)
      {
        object oValue = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty);
        sValue = oValue == AutomationElement.NotSupported ? ae.Current.Name : oValue.ToString();
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.ToolBar.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.Spinner.Id)
      {
        sValue = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty).ToString();
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.RadioButton.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.Pane.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.Group.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.Window.Id)
      {
        sValue = ae.Current.Name;
        bFound = true;
      }
      else if (sType == sCType && cType.Id == ControlType.DataGrid.Id)
      {
        sValue = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty).ToString();
        bFound = true;
        // As with menu items, a toggle state, where present, overrides the grid's value.
        object o;
        if (ae.TryGetCurrentPattern(TogglePattern.Pattern, out o))
        {
          TogglePattern tp = o as TogglePattern;
          sValue = (tp.Current.ToggleState == System.Windows.Automation.ToggleState.On).ToString();
          bFound = true;
        }
      }

      return bFound;
    }




  }
}
