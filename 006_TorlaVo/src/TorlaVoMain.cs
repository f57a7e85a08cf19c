using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using Java.Lang.Reflect;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using TorlaVo;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using SEngine.Rendering.Drawing;
using static SEngine.Sengine;

using SEngine.ScreenUI;
using SEngine.Rendering.drawing;

namespace TorlaVo
{
    public class TorlaVoMain
    {
    }
}
