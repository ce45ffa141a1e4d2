/*
 * Checks an open Access form for an AutoCorrect object: whether named controls exist on it,
 * whether a form command bar has a button with a given caption, and whether a navigation button
 * has that caption. Each check reads its inputs from AC.Parameters. It first calls AC.checkParms
 * with its parameter count and stops if that returns true, then walks app.Forms looking for the
 * form named by FormName. These checks only ever set AC.bCorrect to true and never false, so it
 * keeps its earlier value when nothing matches.
 */
using LMSOffice;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Access;
using Microsoft.Office.Interop.Access.Dao;
using System;
using System.Collections.Generic;

namespace LMSOffice
{
    public partial class LMSOAccess : LMSOOfficeApp
    {
        private void verifyButtonsExists(AutoCorrect AC)
        {
            //Corrige datos incorrectos
            if (AC.checkParms(2)) return;

            // Splits on every character of the delimiter parameter, so a delimiter of ";,"
            // separates on either character, and empty entries between adjacent delimiters stay in
            // the list.
            var botonesList = new List<string>(AC.Parameters["botonesList"].Split(AC.Parameters["delimiter"].ToCharArray())) ;
            for(int i=0;i<botonesList.Count;i++)
            {
                // Strips the access-key marker, so a listed "&Save" is compared as "Save" against
                // control names.
                botonesList[i] = botonesList[i].Replace("&", "");
            }

            //Busca los formularios abiertos
            foreach (dynamic form in app.Forms)
            {
                if (form != null && form.Name == AC.Parameters["FormName"])
                {
                    foreach (dynamic ControlsForm in form.Controls)
                    {
                        if (ControlsForm != null && ControlsForm.Name != null && botonesList.Contains(ControlsForm.Name))
                        {
                            // Removes every entry that contains the control name as a substring,
                            // not just the exact entry: finding "btnA" also removes "btnAB".
                            botonesList.RemoveAll(x => x.Contains(ControlsForm.Name));
                            // Success needs every listed name removed and AuxCont above zero;
                            // int.Parse throws if AuxCont is not an integer. The break leaves only
                            // the controls loop, so any other open forms are still scanned.
                            if (botonesList.Count == 0 && int.Parse(AC.Parameters["AuxCont"]) > 0)
                            {
                                AC.bCorrect = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void verifyButtonsFormExists(AutoCorrect AC)
        {
            //Corrige datos incorrectos
            if (AC.checkParms(4)) return;

            //Busca los formularios abiertos
            foreach (dynamic form in app.Forms)
            {
                string formName = form.Name;
                if (formName != null && formName == AC.Parameters["FormName"])
                {
                    //Busca la cinta para activar Navigation
                    foreach (CommandBar commandBar in app.Application.CommandBars)
                    {
                        // Matches by substring, so any bar whose name includes FormCommonCmds is
                        // searched.
                        if (commandBar.Name.Contains("FormCommonCmds"))
                        {
                            foreach (CommandBarButton commandBarButton in commandBar.Controls)
                            {
                                // Substring test: a Caption parameter of "Nav" matches a button
                                // captioned "Navigation". Scanning goes on after a match.
                                if (commandBarButton.Caption.Contains(AC.Parameters["Caption"]))
                                {
                                    AC.bCorrect = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void verifyButtonsFormClick(AutoCorrect AC)
        {
            //Corrige datos incorrectos
            if (AC.checkParms(4)) return;

            //Busca los formularios abiertos
            foreach (dynamic form in app.Forms)
            {
                string formName = form.Name;
                if (formName != null && formName == AC.Parameters["FormName"])
                {
                    //Busca la cinta para activar Navigation
                    NavigationButton NBoton;
                    foreach (CommandBar commandBar in app.Application.CommandBars)
                    {
                        if (commandBar.Name.Contains("FormCommonCmds"))
                        {
                            // The navigation buttons are checked only inside this loop, so the
                            // check runs only if there is at least one FormCommonCmds bar with at
                            // least one control.
                            foreach (CommandBarButton commandBarButton in commandBar.Controls)
                            {
                                // recorrer botones navegación
                                foreach (object control in form.Controls)
                                {
                                    // Every navigation button of the form is read on every command bar
                                    // button, so the same captions are rechecked once per button.
                                    NBoton = control as NavigationButton;
                                    // Controls that are not navigation buttons become null through
                                    // the "as" cast and are skipped.
                                    if (NBoton != null && ((string)NBoton.Properties["Caption"].Value).Contains(AC.Parameters["Caption"]))
                                    {
                                        AC.bCorrect = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
