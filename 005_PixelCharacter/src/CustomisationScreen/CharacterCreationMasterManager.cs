/*
 * Runs the character customisation screen. It owns an editor UI manager and a screen UI manager
 * and forwards each update and draw call to them. The parts talk through one static event manager,
 * which each constructor creates before building the child managers. When an EDITING_COMPLETE
 * event carries a CharacterProfile, it goes to the static confirm callback. Textures, fonts,
 * colours and the callback are static and shared by every instance, so they must be set before
 * drawing or before editing completes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using PixelCharacter;
using PixelCharacter.Costumes;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Multicast event hub: every registered handler receives every fired event in registration
    /// order, and each handler checks the EventType to decide whether to act.
    /// </summary>
    internal class CustomisationScreenEventManager
    {
        public delegate void OnCharacterCreationEvent(EventType eventType, object data);
        private OnCharacterCreationEvent subscribers;

        public void RegisterSubscriber(OnCharacterCreationEvent newSubscriber)
        {
            subscribers += newSubscriber;
        }

        public void RemoveSubscriber(OnCharacterCreationEvent subscriberToRemove)
        {
            subscribers -= subscriberToRemove;
        }

        public void FireNewEvent(EventType eventType, object data)
        {
            BroadcastEvent(eventType, data);
        }

        private void BroadcastEvent(EventType eventType, object data)
        {
            // The local copy is taken before the null check. A handler that unsubscribes
            // mid-broadcast then doesn't change the list being invoked, and a list emptied after
            // the check can't cause a null call.
            OnCharacterCreationEvent broadcastEvent = subscribers;
            if (broadcastEvent != null)
            {
                broadcastEvent(eventType, data);
            }
        }
    }

    public class CustomisationScreenMasterManager
    {
        #region private fields
        EditorUIManager editorUIManager = null;
        ScreenUIManager screenUIManager = null;

        /// <summary>
        /// Shared by all instances, and each constructor overwrites it. Handlers registered on an
        /// earlier instance's manager stop receiving events fired through this field.
        /// </summary>
        internal static CustomisationScreenEventManager eventManager;

        public Vector2 vLocation = Vector2.Zero;

        private static Texture2D characterSheet = null;
        private static Texture2D spriteSheet = null;
        private static Texture2D HUDSheet = null;
        private static Texture2D HUDCommon = null;
        private static SpriteFont spriteFont = null;
        private static SpringFont springFont = null;
        #endregion

        #region internal fields
        internal static Vector3 mainColour;
        internal static Vector3 frameColour;
        internal static Vector3 textColour;

        internal static float buttonBorderThickness;
        #endregion

        #region delegates

        public delegate void OnConfirmOutfitComplete(CharacterProfile confirmedProfile);

        static OnConfirmOutfitComplete _onOutfitConfirmedCallback = null;
        #endregion

        #region constructors
        
        /// <summary>
        /// The event manager must exist before EditorUIManager is built, because that constructor
        /// subscribes to this static field. Because this class subscribes last, its handler runs
        /// after the child managers' handlers.
        /// </summary>
        public CustomisationScreenMasterManager(SpriteFont spriteFont, CharacterProfile playerProfile, CostumeData cosData, SkeletonData skelData, Random rnd)
        {
            eventManager = new CustomisationScreenEventManager();

            editorUIManager = new EditorUIManager(spriteFont, cosData, skelData);
            screenUIManager = new ScreenUIManager(spriteFont, playerProfile, cosData, skelData, rnd);

            eventManager.RegisterSubscriber(OnNewEvent);  
        }

        /// <summary>
        /// These are static, so the last call wins for every instance. The draw method passes them
        /// straight through, so they are null until this runs.
        /// </summary>
        public void SetTextures(Texture2D costumeSheet, Texture2D SpriteSheet, Texture2D hudSheet, Texture2D hudCommon, SpriteFont gameFont, SpringFont _springFont = null)
        {
            spriteSheet = SpriteSheet;
            characterSheet = costumeSheet;
            HUDSheet = hudSheet;
            HUDCommon = hudCommon;
            spriteFont = gameFont;
            springFont = _springFont;
        }

        public CustomisationScreenMasterManager(SpringFont _springFont, CharacterProfile playerProfile, CostumeData cosData, SkeletonData skelData, Random rnd)
        {
            eventManager = new CustomisationScreenEventManager();

            editorUIManager = new EditorUIManager(_springFont, cosData, skelData);
            screenUIManager = new ScreenUIManager(_springFont, playerProfile, cosData, skelData, rnd);

            eventManager.RegisterSubscriber(OnNewEvent); 
        }
        #endregion

        #region internal methods

        /// <summary>
        /// Main color that the character creation screen should use - eg: main color of any palettes/frames
        /// </summary>
        /// <param name="MainColour"></param>
        public static void SetColourDefaults(Vector3 MainColour, Vector3 FrameColour, Vector3 TextColour)
        {
            mainColour = MainColour;
            frameColour = FrameColour;
            textColour = TextColour;
        }

        /// <summary>
        /// Number of times to draw border outlines - basically a bolding parameter
        /// </summary>
        /// <param name="borderThickness"></param>
        public static void SetButtonDefaults(float borderThickness)
        {
            buttonBorderThickness = borderThickness;
        }

        public static void SetOnOutfitConfirmCallback(OnConfirmOutfitComplete onOutfitConfirmCallback)
        {
            _onOutfitConfirmedCallback = onOutfitConfirmCallback;
        }

        #endregion

        #region private methods
        private void OnNewEvent(EventType eventType, object data)
        {
            if (eventType == EventType.EDITING_COMPLETE)
            {
                // An EDITING_COMPLETE event whose data is not a CharacterProfile throws
                // InvalidCastException here; null data reaches the callback as a null profile.
                CharacterProfile latestProfile = (CharacterProfile)data;

                if (_onOutfitConfirmedCallback != null)
                {
                    _onOutfitConfirmedCallback(latestProfile);
                }
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// The location is copied into both children before they update, so moving vLocation moves
        /// the whole screen. The editor UI updates before the screen UI.
        /// </summary>
        public void UpdateCharacterCreationMasterManager(float deltaTime, TouchInput touchInput)
        {
            editorUIManager.vLocation = vLocation;
            screenUIManager.vLocation = vLocation;

            editorUIManager.UpdateEditorUIManager(deltaTime, touchInput);
            screenUIManager.UpdateScreenUIManager(deltaTime, touchInput);
        }

        /// <summary>
        /// The screen UI is drawn first and the editor UI second, so with a draw-order SpriteBatch
        /// the editor frames appear over it.
        /// </summary>
        public void DrawCharacterCreationMasterManager(SpriteBatch pointspritebatch)
        {
            screenUIManager.DrawScreenUIManager(pointspritebatch, spriteSheet, characterSheet, HUDSheet, HUDCommon, spriteFont, springFont);
            editorUIManager.DrawEditorUIManager(pointspritebatch, spriteSheet, characterSheet, HUDSheet, HUDCommon, spriteFont, springFont);
        }
        #endregion

    }
}
