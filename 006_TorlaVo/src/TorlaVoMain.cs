/*
 * Declares an empty TorlaVoMain class, with Android, XNA framework and SEngine namespaces imported
 * and SEngine.Sengine's static members brought into scope.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Lang;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using TorlaVo;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using static SEngine.Sengine;


namespace TorlaVo
{
    public class TorlaVoMain
    {
    }
}
