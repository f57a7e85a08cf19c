/*
 * Shows one page of selectable costume pieces between next and previous arrows, and pages between
 * them. A paging cycler receives the arrow presses and the current page by reference and returns a
 * position each update. The container is shifted by that position's horizontal offset, and the
 * cycler's tap-complete callbacks refill the container for the page. The cycler is rebuilt
 * whenever a new sub-piece type arrives through the customisation event manager. The owner must
 * set vLocation and call UpdateSelectablePiecePicker before drawing, because the cycler is only
 * built on the first update.
 */
using SEngine.Input;
using PixelCharacter.Costumes;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;

namespace PixelCharacter.CustomisationScreen
{
	class SelectablePiecePicker
	{     

        SelectablePieceCollection pieceCollection;
        SelectablePieceContainer pieceContainer;
        EditorUI.SelectablePieceGroup.SelectablePieceCycler cycler;
        SpriteFont gameFontPointer;
        SpringFont springFontPointer;
        /// <summary>
        /// Added to both the width and height of each arrow's draw rectangle before the hit test,
        /// so the tap area is larger than the drawn arrow.
        /// </summary>
        float buttonTapExtraWidth = 20;
        GameObject nextButton;
        GameObject prevbutton;
        Vector2 parentLocation;
        Vector2 originalParentLocation;
        float cyclerXAsOffset;
        /// <summary>
        /// Set by the owner. Each update lays out the arrows, the container bounds and the
        /// container position relative to it.
        /// </summary>
        public Vector2 vLocation;

        /// <summary>
        /// Initializes a new instance of the <see cref="PixelCharacter.CustomisationScreen.SelectablePiecePicker"/> class.
        /// </summary>
        /// <param name="GameFont">A reference to the games font for drawing the buttons text.</param>
        /// <param name="locationOfParent">The location of the Selectable piece picker parent, so it can be centered correctly.</param>
        public SelectablePiecePicker(SpriteFont GameFont, Vector2 locationOfParent, CostumeData cosData, SkeletonData skelData, SpringFont springFont = null)
        {
            gameFontPointer = GameFont;
            springFontPointer = springFont;
            parentLocation = locationOfParent;
            CreatePrevNextButtons();
            // Starts on hats, matching the HAT button the sub-piece group picker selects first, so
            // no event is needed to fill the first page.
            pieceCollection = new SelectablePieceCollection(SubPieceType.HAT, cosData, skelData);
            pieceContainer = new SelectablePieceContainer(gameFontPointer, pieceCollection,parentLocation, cosData, springFontPointer);
            // This subscription is how sub-piece taps and outfit restore or confirm taps reach
            // OnNewEvent.
            CustomisationScreenMasterManager.eventManager.RegisterSubscriber(OnNewEvent);
            


		}
        private void RecreateCycler()
        {
			currentPage = 0;
            // Kept with the cycler so its returned position can later be turned into a
            // horizontal offset from the point it was built around.
            originalParentLocation = parentLocation;
            // The page count is read from the container here, so this must run after the container
            // holds the current type's pieces.
            cycler = new EditorUI.SelectablePieceGroup.SelectablePieceCycler(800, 100, true, 4, pieceContainer.MaxPages);
            // Targets are the parent location and one reference-screen width to each side of it:
            // with the parent at (X, Y) they are (X, Y), (X − width, Y) and (X + width, Y).
            cycler.SetTargetLocations(parentLocation, parentLocation+new Vector2(-Sengine.ReferenceScreenRes.X,0), parentLocation + new Vector2(Sengine.ReferenceScreenRes.X, 0));
            cycler.AttachListeners(OnTapNextComplete, OnTapPreviousComplete);


        }
        /// <summary>
        /// Both callbacks reload in the same way and rely on currentPage already holding the page
        /// the cycler left in it.
        /// </summary>
        void OnTapNextComplete()
        {

           pieceContainer.ChangePieces(pieceCollection ,currentPage);
        }
        void OnTapPreviousComplete()
        {

            pieceContainer.ChangePieces(pieceCollection, currentPage);
        }

        void CreatePrevNextButtons()
        {
            nextButton = new GameObject();
            nextButton.DrawRect = CustomisationDrawRectData.rightArrow;
            nextButton.SetDrawOriginToCentre();
            prevbutton = new GameObject();
            prevbutton.DrawRect = CustomisationDrawRectData.leftArrow;
            prevbutton.SetDrawOriginToCentre();
            // Both arrows are drawn and hit-tested at four times their draw rectangle. Their
            // origins are centred, so vLocation marks each arrow's centre.
            nextButton.scale = prevbutton.scale = 4f;
           


        }
        /// <summary>
        /// Reset to 0 with every new cycler. It is passed by reference to the cycler each update,
        /// so whatever value the cycler leaves is the page the callbacks load.
        /// </summary>
        int currentPage;
        void OnNewEvent(EventType eventType, object data)
        {
            // data must be a boxed SubPieceType, or the cast throws InvalidCastException. The
            // selection is cleared before the container is refilled for the new type.
            if(eventType == EventType.SUB_PIECE_TAPPED)
            {
                pieceContainer.UnselectAllPieces();
                NewSubpieceTypeWasPicked((SubPieceType)data);
                return;
            }
            // Restoring or confirming an outfit only clears the selection; any other event is
            // ignored.
            if(eventType == EventType.RESTORE_OUTFIT_TAPPED)
            {
                pieceContainer.UnselectAllPieces();
                return;
            }
            if (eventType == EventType.CONFIRM_OUTFIT_TAPPED)
            {
                pieceContainer.UnselectAllPieces();
                return;
            }

        }
        void NewSubpieceTypeWasPicked(SubPieceType type)
        {
            pieceCollection.ChangeToNewPiece(type);
            // Order matters: the collection is switched, then the container is refilled at page 0.
            // Only then is the cycler rebuilt, so it reads the new page count and restarts
            // currentPage at 0.
            pieceContainer.ChangePieces(pieceCollection,0);
            RecreateCycler();
        }

        public void UpdateSelectablePiecePicker(float deltaTime, TouchInput touchInput, Vector2 locationOfParent)
        {
            parentLocation = locationOfParent;
            // The first page's cycler is built on the first update, around the parent's location
            // as after a type change; the parent has no location yet when this picker is built.
            if (cycler == null)
            {
                RecreateCycler();
            }
            // The arrows sit 440 to each side of vLocation and the pieces are bounded 390 to each
            // side, which keeps the 780-wide band of pieces between the arrows.
            nextButton.vLocation = vLocation + new Vector2(440, 0);
            prevbutton.vLocation = vLocation + new Vector2(-440, 0);
            pieceContainer.leftBound = vLocation.X - 390;
            pieceContainer.rightBound = vLocation.X + 390;

            // Only the first tap slot is tested, so a tap held in any other slot does not change
            // the page.
            bool Pressed1 = MathStuff.CheckPointCollision(true, nextButton.vLocation, nextButton.scale, nextButton.DrawRect.Width + buttonTapExtraWidth, nextButton.DrawRect.Height + buttonTapExtraWidth, touchInput.MultiTouchTapArray[0]);

            bool Pressed2 = MathStuff.CheckPointCollision(true, prevbutton.vLocation, prevbutton.scale, prevbutton.DrawRect.Width + buttonTapExtraWidth, prevbutton.DrawRect.Height + buttonTapExtraWidth, touchInput.MultiTouchTapArray[0]);



            bool stopInput = false;
            Vector2 back = cycler.UpdateSelectablePieceCycler(deltaTime,ref currentPage, Pressed1 , Pressed2 , true, ref stopInput);
            // When the cycler reports stopInput, the touch input is emptied, so the container
            // update below sees no taps this frame.
            if (stopInput)
            {
                touchInput.EmptyTouchInput(false);
            }
            nextButton.UpdateColours(deltaTime);
            prevbutton.UpdateColours(deltaTime);
            // Example: if the cycler returns X 300 and was built around X 500, the offset is −200
            // and the container is placed 200 left of vLocation.
            cyclerXAsOffset = back.X - originalParentLocation.X;
            pieceContainer.vLocation = vLocation + new Vector2(cyclerXAsOffset,0);
            pieceContainer.UpdateContainer(deltaTime, touchInput, parentLocation);

            


        }


        public void DrawSelectablePiecePicker(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset, SpringFont springFont = null)
        {
           
           // The container is drawn first and the arrows after it.
           pieceContainer.DrawContainer(pointspritebatch, SpriteSheet, CostumeSheet, HUDSheet, HUDCommon, GameFont, offset, springFont);
            nextButton.Draw(pointspritebatch,HUDCommon, offset);
            prevbutton.Draw(pointspritebatch, HUDCommon, offset);

        }
    }
}
