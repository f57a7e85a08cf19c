/*
 * Closes an Android dialog when one of its buttons is clicked.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Lang;
using Microsoft.Xna.Framework;
using SEngine;
namespace DesertIslandFishing_Android
{
    class PermissionAlertDialogListener: Java.Lang.Object, IDialogInterfaceOnClickListener
    {
        public void OnClick(IDialogInterface dialog, int Which)
        {
            // Which is ignored, so every button only dismisses the dialog.
            dialog.Dismiss();
        }
    }
}
