/*
 * Maps form control names to captions from "Name=Caption" entries, removing each matched entry
 * from the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LMSOffice
{
  public partial class LMSOAccess : LMSOOfficeApp
  {
    void MstAcceso(dynamic form, List<string> botonesExist, k context)
    {
      if (form != null && form.Name == context.bpc.v.Parameters["FormName"])
      {
        foreach (dynamic NBoton in form.Controls)
        {
          // The appended "=" keeps "btn" from matching an entry for "btn2".
          if (NBoton != null && botonesExist.Any(x => x.StartsWith(string.Format("{0}=", NBoton.Name))))
          {
            context.bpc.v.Parameters["TextList"] =
              botonesExist.FirstOrDefault(X => X.StartsWith(string.Format("{0}=", NBoton.Name)));
            // "btnSave=Guardar" splits into "btnSave" and "Guardar", and index 1 is the caption.
            context.bpc.bni.ValuesRow = context.bpc.v.Parameters["TextList"].Split(new[] {'='});
            context.bpc.bni.BtnCaption.Add(NBoton.Name, context.bpc.bni.ValuesRow[1]);
            // This shrinks the caller's list, which the count check below relies on.
            botonesExist.RemoveAll(x => x.Contains(context.bpc.v.Parameters["TextList"]));
          }
        }
        // "NEXT" is set only when every entry was matched and at least one caption was recorded.
        if (botonesExist.Count == 0
            && context.bpc.bni.BtnCaption.Count >= 1)
          context.bpc.v.Parameters["Nivel"] = "NEXT";
      }
    }
  }
}
