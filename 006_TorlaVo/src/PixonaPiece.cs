/*
 * Models a tree of drawable pieces in which each piece holds a texture, a scale, components and
 * child pieces, and most setters walk the whole subtree depth-first. A frame runs
 * UpdatePixonaPiece, then DrawPixonaPiece, then ResetAfterDraw_ReplacesPostDraw or
 * PostDrawPixonaPiece to clear the per-frame offsets. AddOffset_WillResetEachFrame is honoured
 * only until that frame's update sets a gate, which only ResetAfterDraw_ReplacesPostDraw reopens.
 * While drawing, a shared ref Depth counter rises with each sprite drawn. The piece drawn at Depth
 * 0 therefore acts as the root: its location is used unscaled, and it may push its DrawOrigin into
 * the cascade offset.
 */
using System;
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TorlaVo.Components;
using TorlaVo.Components.Animation;

namespace TorlaVo
{
    public class PixonaPiece : GameObject
    {
        /// <summary>
        /// Child pieces, updated and drawn after this piece; the load-only constructor leaves this
        /// null until LoadPixonaPiece assigns it, and that happens only when UsingList is read as
        /// true.
        /// </summary>
        public List<PixonaPiece> pixonachildpieces;

        string ID;
        /// <summary>
        /// Decides whether SavePixonaPiece writes, and LoadPixonaPiece reads, the child count and
        /// the children.
        /// </summary>
        bool UsingList;

        /// <summary>
        /// Unadjusted scale; SetPositinsOnRotate derives scale and vScale from it, and
        /// GetSizeAtScaleOne starts its measurement from it.
        /// </summary>
        public float BaseScale;

        /// <summary>
        /// Texture handed to the draw calls; the texture-override DrawPixonaPiece swaps it for one
        /// draw and then puts it back.
        /// </summary>
        public Texture2D DrawTexture;

        /// <summary>
        /// When true, this piece's own sprite is not drawn and it does not raise Depth, but its
        /// components and children are still drawn.
        /// </summary>
        bool SkipLocalDraw;

        public List<ComponentBase> components;
        /// <summary>
        /// Both components equal scale; used as the sprite scale in the local draw and as the
        /// multiplier on the root's cascade offset.
        /// </summary>
        public Vector2 vScale;
        public PieceFlagHolder pieceflags;

        /// <summary>
        /// Added only to this piece's own sprite position, never passed on to components or
        /// children.
        /// </summary>
        Vector2 LocalOffset_ResetToZeroEveryFrame;
        /// <summary>
        /// Added to the position passed to this piece's components and to every child draw, so it
        /// moves the whole subtree below this piece.
        /// </summary>
        Vector2 CascadeOffset_ResetToZeroEveryFrame;

        /// <summary>
        /// Set at the end of UpdatePixonaPiece; while it is set, AddOffset_WillResetEachFrame
        /// ignores its input.
        /// </summary>
        bool OffsetsHaveAlreadyBeenAddedThisFrame;

        /// <summary>
        /// Chooses between the world-offset draw calls and the plain Draw call in
        /// Draw_WithoutComponentDrawOrListDraw.
        /// </summary>
        public bool WillWorldOffsetDraw;

        /// <summary>
        /// Starts true, so a root's DrawOrigin is added to the cascade offset only after this is
        /// cleared, for example through DisableAllAddOffsetForRootDrawOrigin(false).
        /// </summary>
        public bool SkipAddOffsetForRootDrawOrigin = true;

        /// <summary>
        /// When set, the sprite's X scale is negated, and on non-root pieces the X of the location
        /// is also negated.
        /// </summary>
        bool IsXFlipped = false;

        /// <summary>
        /// Stored inverted, so its default of false means every piece counts toward size
        /// calculations unless excluded.
        /// </summary>
        bool DoNotFactorThisPieceInToSizeCalculations;

        /// <summary>
        /// Group name matched by SetTintForTintSet to decide which pieces take a tint.
        /// </summary>
        public string TintSet;

        public string Ref_Name;


        /// <summary>
        /// Builds an empty piece with no children or components; NumberOfSpecialFlagseForThis is
        /// handed to the PieceFlagHolder.
        /// </summary>
        public PixonaPiece(float MainScale, Texture2D _DrawTexture, int NumberOfSpecialFlagseForThis = 0, bool WorldOffsetDraw = true)
        {
            WillWorldOffsetDraw = WorldOffsetDraw;
            SkipLocalDraw = false;
            BaseScale = MainScale;
            pixonachildpieces = new List<PixonaPiece>();
            components = new List<ComponentBase>();

            // Must follow the BaseScale assignment, because scale and vScale are derived from
            // BaseScale.
            SetPositinsOnRotate();

            DrawTexture = _DrawTexture;

            pieceflags = new PieceFlagHolder(NumberOfSpecialFlagseForThis);
        }
        /// <summary>
        /// Offsets accumulate until cleared, so local calls with (2, 0) and then (3, 1) give a
        /// local offset of (5, 1). Calls made after this frame's UpdatePixonaPiece are dropped.
        /// </summary>
        public void AddOffset_WillResetEachFrame(Vector2 OffsetToAdd, bool WillCascadeIntoOtherPieces)
        {
            if (!OffsetsHaveAlreadyBeenAddedThisFrame)
            {
                if (WillCascadeIntoOtherPieces)
                {
                    CascadeOffset_ResetToZeroEveryFrame += OffsetToAdd;
                }
                else
                {
                    LocalOffset_ResetToZeroEveryFrame += OffsetToAdd;
                }
            }
        }
        public Vector2 GetLocalOffset_ResetToZeroEveryFrame()
        {
            return LocalOffset_ResetToZeroEveryFrame;
        }
        public Vector2 GetCascadeOffset_ResetToZeroEveryFrame()
        {
            return CascadeOffset_ResetToZeroEveryFrame;
        }
        /// <summary>
        /// With cascading on, the call recurses through every child first, passing true so that the
        /// whole subtree is reached, and then the two-argument overload colours this piece. With
        /// cascading off, only this piece is set.
        /// </summary>
        public void SetPrimaryColours(float BlendTime, Vector3 StartColour, bool WillCascadeIntoOtherPieces)
        {
            if (WillCascadeIntoOtherPieces)
            {
                for (int i = 0; i < pixonachildpieces.Count; i++)
                {
                    pixonachildpieces[i].SetPrimaryColours(BlendTime, StartColour, true);
                }
            }

            SetPrimaryColours(BlendTime, StartColour);
        }
        /// <summary>
        /// Same order as SetPrimaryColours: with cascading on, the whole subtree is set first, and
        /// this piece is set last.
        /// </summary>
        public void SetTargetColours(float BlendTime, Vector3 StartColour, bool WillCascadeIntoOtherPieces)
        {
            if (WillCascadeIntoOtherPieces)
            {
                for (int i = 0; i < pixonachildpieces.Count; i++)
                {
                    pixonachildpieces[i].SetTargetColours(BlendTime, StartColour, true);
                }
            }

            SetTargetColours(BlendTime, StartColour);
        }
        /// <summary>
        /// Sets the same flip state on every piece in the subtree, regardless of each child's
        /// previous state.
        /// </summary>
        public void SetXFlip(bool ISFLipped)
        {
            IsXFlipped = ISFLipped;

            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetXFlip(ISFLipped);
            }
        }
        public bool GetXFlip()
        {
            return IsXFlipped;
        }
        /// <summary>
        /// Writes the same value into every piece of the subtree; passing false lets a root feed
        /// its DrawOrigin into the cascade offset.
        /// </summary>
        public void DisableAllAddOffsetForRootDrawOrigin(bool Disabled = true)
        {
            SkipAddOffsetForRootDrawOrigin = Disabled;
            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].DisableAllAddOffsetForRootDrawOrigin(Disabled);
            }
        }

        /// <summary>
        /// Only pieces that have an animation controller take the rate. Children are still visited
        /// when this piece has no controller.
        /// </summary>
        public void SetFrameRateForAllPieces(float Rate)
        {
            Component_AnimationController ANIM = Component_AnimationController.GetThisComponent(this);
            if (ANIM != null)
            {
                ANIM.SetOverrideFrameRate(Rate);
            }

            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetFrameRateForAllPieces(Rate);
            }
        }
        public bool UseTHisPieceInSizeCalculations()
        {
            return !DoNotFactorThisPieceInToSizeCalculations;
        }
        public void SetUseThisPieceInSizeCalculations(bool UseThisPieceInSizeCalclulations)
        {
            DoNotFactorThisPieceInToSizeCalculations = !UseThisPieceInSizeCalclulations;
        }
        /// <summary>
        /// Same measurement as the overload below, with the computed draw origin discarded.
        /// </summary>
        public Vector2 GetSizeAtScaleOne(bool IncludeChildren = true, bool ReturnWithoutAspectRatioMultipliers = true)
        {
            return GetSizeAtScaleOne(out Vector2 Not, IncludeChildren, ReturnWithoutAspectRatioMultipliers);
        }
        /// <summary>
        /// Starts from zero extents, a zero origin, zero depth counters and BaseScale, and lets
        /// GetSizeAtScaleInternal fill the four extents. The size is the sum of the two extents on
        /// each axis: horizontal extents of 10 and 30 give a width of 40.
        /// </summary>
        public Vector2 GetSizeAtScaleOne(out Vector2 This_DrawOrigin, bool IncludeChildren = true, bool ReturnWithoutAspectRatioMultipliers = true)  
        {
            Vector4 leftRightUpDown = Vector4.Zero;
            This_DrawOrigin = Vector2.Zero;
            SEngine.Vector2Int DepthInToThisPixonaPiece = new Vector2Int();
            GetSizeAtScaleInternal(ref leftRightUpDown, ref This_DrawOrigin, BaseScale, ref DepthInToThisPixonaPiece, IncludeChildren);


            Vector2 returnval = new Vector2(leftRightUpDown.W + leftRightUpDown.X, leftRightUpDown.Y + leftRightUpDown.Z);

            // Only the height is stretched by the landscape multiplier. By default the raw size is
            // returned.
            if (!ReturnWithoutAspectRatioMultipliers && SEngine.Orientation.IsLandscape)
            {
                returnval.Y *= SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            return returnval;
        }
        /// <summary>
        /// Packs each axis's pair of extents into a Vector2 for the helper and unpacks the results.
        /// The horizontal pass uses the X depth counter and the vertical pass uses the Y counter,
        /// so each axis keeps its own count. The origin is shared by ref across both passes.
        /// </summary>
        void GetSizeAtScaleInternal(ref Vector4 leftRightUpDown, ref Vector2 Origin, float ParentScale, ref SEngine.Vector2Int DepthInToThisPixonaPiece, bool IncludeChildPieces = true)
        {
            //Horizontal
            Vector2 Horizontal = new Vector2(leftRightUpDown.W, leftRightUpDown.X);
            PixonePieceHelpers.GetSize.GetAxisAtScale(ref Horizontal, ref Origin, ParentScale, ref DepthInToThisPixonaPiece.X, this, IncludeChildPieces);
            leftRightUpDown.W = Horizontal.X;
            leftRightUpDown.X = Horizontal.Y;
            //Vertical
            Vector2 Vertical = new Vector2(leftRightUpDown.Y, leftRightUpDown.Z);
            // Differs from the horizontal call only in the Y depth counter, the vertical extents
            // and the trailing false argument.
            PixonePieceHelpers.GetSize.GetAxisAtScale(ref Vertical, ref Origin, ParentScale, ref DepthInToThisPixonaPiece.Y, this, IncludeChildPieces, false);
            leftRightUpDown.Y = Vertical.X;
            leftRightUpDown.Z = Vertical.Y;
        }
        /// <summary>
        /// Returns the scale derived by SetPositinsOnRotate, which can differ from BaseScale.
        /// </summary>
        public float GetScale()
        {
            return scale;
        }
        public Vector2 GetSizeAndPositionFromTopLeft(out Vector2 Position)
        {
            return PixonePieceHelpers.GetSize.GetSizeAndPositionFromTopLeft(this, out Position);
        }
        /// <summary>
        /// For an origin value of 5, the column is 2 and the row is 1, so a size of (40, 60) gives
        /// a DrawOrigin of (40, 30); the default measurement includes children and leaves out
        /// aspect multipliers.
        /// </summary>
        public void SetDrawOriginToPoint_ConsiderAllPieces(SEngine.DrawOriginPosition origin)
        {
            // The points run three to a row from the top left, so the column and row give the
            // fraction of the whole size: BottomRight is the whole size, Centre half of it.
            DrawOrigin = GetSizeAtScaleOne() * new Vector2((int)origin % 3, (int)origin / 3) * 0.5f;
        }

        /// <summary>
        /// A null list counts as empty. The result is true when either non-null list has at least
        /// one entry, and false when both lists are null or empty.
        /// </summary>
        public bool Get_HasCompnentsOrChildren()
        {
            if (components == null && pixonachildpieces == null)
            {
                return false;
            }
            else if (components == null && pixonachildpieces != null)
            {
                if (pixonachildpieces.Count > 0)
                {
                    return true;
                }

                return false;
            }
            else if (pixonachildpieces == null && components != null)
            {
                if (components.Count > 0)
                {
                    return true;
                }

                return false;
            }

            return components.Count > 0 || pixonachildpieces.Count > 0;
        }

        /// <summary>
        /// Compares with == against each held component, so adding the same component twice leaves
        /// the list unchanged.
        /// </summary>
        public void AddComponent(ComponentBase compon)
        {
            for (int i = 0; i < components.Count; i++)
            {
                if (compon == components[i])
                {
                    return;
                }
            }

            components.Add(compon);
        }
        /// <summary>
        /// Does no duplicate check, so a piece added twice appears twice in the list and is visited
        /// twice by every recursive call.
        /// </summary>
        public void AddChildPixonaPiece(PixonaPiece pixonapiece)
        {
            pixonachildpieces.Add(pixonapiece);
        }
        public void SetSkipDraw(bool SkipDraw)
        {
            SkipLocalDraw = SkipDraw;
        }
        /// <summary>
        /// Searches depth-first from the last child. The running location gathers the vLocation of
        /// each ancestor, this piece included, and is added to the detached piece. With the root at
        /// (10, 0), a child at (5, 5) and the target at (1, 1) under that child, a call on the root
        /// with (0, 0) leaves the target at (16, 6). Only the first match is removed; the result is
        /// null when there is no match.
        /// </summary>
        public PixonaPiece FindAndDetachPiece(PixonaPiece piecetoDtatch, Vector2 LocationOfParent_DoNotSet)
        {
            LocationOfParent_DoNotSet += vLocation;
            for (int i = pixonachildpieces.Count - 1; i > -1; i--)
            {
                if (piecetoDtatch == pixonachildpieces[i])
                {
                    pixonachildpieces.RemoveAt(i);
                    // Turns the detached piece's location from parent-relative into the position
                    // accumulated through its removed ancestors.
                    piecetoDtatch.vLocation += LocationOfParent_DoNotSet;
                    return piecetoDtatch;
                }
                else
                {
                    PixonaPiece THis = pixonachildpieces[i].FindAndDetachPiece(piecetoDtatch, LocationOfParent_DoNotSet);
                    if (THis != null)
                    {
                        return THis;
                    }

                }
            }

            return null;
        }

        /// <summary>
        /// Leaves every field at its default, including null lists and null flags; LoadPixonaPiece
        /// is expected to fill the piece.
        /// </summary>
        public PixonaPiece(bool DoNotUseThisConstructorApartFromOnLoad)
        {
        }
        public void SetPieceFlag(PieceFlag flag, bool SetToThis = true)
        {
            pieceflags.SetFlag(flag, SetToThis);
        }

        /// <summary>
        /// A null FlagsToSkip skips nothing. Indices beyond the flag array are ignored. This piece
        /// is left uncoloured if any listed flag it holds is set. For example, with FlagsToSkip {1,
        /// 7} on a piece whose flag 1 is set, the piece is skipped and 7 is ignored. Children are
        /// still visited and check their own flags.
        /// </summary>
        public void SetAllColoursForAllPieces(Vector3 BaseColour, int[] FlagsToSkip)
        {
            bool CanSetThisPiece = true;
            if (FlagsToSkip != null)
            {
                for (int i = 0; i < FlagsToSkip.Length; i++)
                {
                    if (pieceflags.GameSpecificPieceFlags.Length > FlagsToSkip[i])
                    {
                        if (pieceflags.GameSpecificPieceFlags[FlagsToSkip[i]])
                        {
                            CanSetThisPiece = false;
                        }
                    }
                }
            }

            if (CanSetThisPiece)
            {
                SetAllColours(BaseColour);
            }

            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetAllColoursForAllPieces(BaseColour, FlagsToSkip);
            }
        }
        /// <summary>
        /// Each piece restarts from StartingColour and blends back to its own current target
        /// values, so pieces keep their differing targets.
        /// </summary>
        public void SetAllColoursForAllPieces_RatainOriginalTargetColour(Vector3 StartingColour, float BlendTimeBackToOriginalColour)
        {
            SetColours(false, BlendTimeBackToOriginalColour, StartingColour.X, StartingColour.Y, StartingColour.Z, this.fTargetRed, this.fTargetGreen, this.fTargetBlue);

            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetAllColoursForAllPieces_RatainOriginalTargetColour(StartingColour, BlendTimeBackToOriginalColour);
            }
        }
        /// <summary>
        /// Gives every piece in the subtree the same start and target colours and the same blend
        /// time.
        /// </summary>
        public void SetAllColoursForAllPieces(bool TargetColourOnly, Vector3 StartingColour, Vector3 TargetColour, float BlendTime)
        {
            SetColours(TargetColourOnly, BlendTime, StartingColour.X, StartingColour.Y, StartingColour.Z, TargetColour.X, TargetColour.Y, TargetColour.Z);

            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetAllColoursForAllPieces(TargetColourOnly, StartingColour, TargetColour, BlendTime);
            }
        }
        /// <summary>
        /// Has the same effect as SetAllColoursForAllPieces_RatainOriginalTargetColour: each piece
        /// starts at StartingColour and blends back toward its own current target.
        /// </summary>
        public void SetOriginColoursForAllPieces(Vector3 StartingColour, float BlendTimeBackToTargetColour)
        {
            SetColours(false, BlendTimeBackToTargetColour, StartingColour.X, StartingColour.Y, StartingColour.Z, this.fTargetRed, this.fTargetGreen, this.fTargetBlue);


            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetOriginColoursForAllPieces(StartingColour, BlendTimeBackToTargetColour);
            }
        }
        /// <summary>
        /// Applies the same alpha values and blend time to the whole subtree, this piece first.
        /// </summary>
        public void SetAlphaForAllPieces(bool SetTargetAlphaOnly, float StartingAlpha, float TargetAlpha, float blendTime)
        {
            SetAlpha(SetTargetAlphaOnly, blendTime, StartingAlpha, TargetAlpha);
            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetAlphaForAllPieces(SetTargetAlphaOnly, StartingAlpha, TargetAlpha, blendTime);
            }
        }
        public void SetAlphaForAllPieces(float Alpha)
        {
            SetAlpha(Alpha);
            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetAlphaForAllPieces(Alpha);
            }
        }
        /// <summary>
        /// Matches names with string equality, so a null TintSet matches a null argument. A
        /// matching piece takes Colour as both its start and its target. Children are always
        /// searched, even when this piece does not match.
        /// </summary>
        public void SetTintForTintSet(string _TintSet, Vector3 Colour, float BlendTime)
        {
            if (TintSet == _TintSet)
            {
                SetColours(true, BlendTime, Colour.X, Colour.Y, Colour.Z, Colour.X, Colour.Y, Colour.Z);
            }

            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetTintForTintSet(_TintSet, Colour, BlendTime);
            }
        }
        public void SetTexture(Texture2D UseThisTexture)
        {
            DrawTexture = UseThisTexture;
        }
        /// <summary>
        /// Gives every piece in the subtree the same Z depth. A non-zero depth sends a world-offset
        /// draw through the distance-draw path.
        /// </summary>
        public void SetZDepth_WithChildren(float _ZDepth)
        {
            SetZDepth(_ZDepth);
            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetZDepth_WithChildren(_ZDepth);
            }
        }
        /// <summary>
        /// Sets the same draw path on every piece in the subtree.
        /// </summary>
        public void SetWorldOffsetDraw(bool _WillWordOffsetDraw)
        {
            WillWorldOffsetDraw = _WillWordOffsetDraw;

            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetWorldOffsetDraw(_WillWordOffsetDraw);
            }
        }
        /// <summary>
        /// SetPositinsOnRotate recomputes scale from the new BaseScale, so the final scale is that
        /// derived value rather than the direct assignment. Children get the same absolute
        /// NewScale, not a value relative to their parent.
        /// </summary>
        public void SetScale(float NewScale)
        {
            scale = NewScale;
            this.BaseScale = NewScale;
            SetPositinsOnRotate();

            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetScale(NewScale);
            }
        }

        /// <summary>
        /// Order matters here. Colours update first. Then components get vLocation by ref and may
        /// move the piece. Then children receive this piece's vLocation after those moves as their
        /// offset. Each child sets its own gate in its recursive call.
        /// </summary>
        public void UpdatePixonaPiece(float DeltaTime, SEngine.Player.Player player, Vector2 AdditionalOffset)
        {
            UpdateColours(DeltaTime);
            for (int i = 0; i < components.Count; i++)
            {
                components[i].UpdateComponent(this, player, ref vLocation, scale, DeltaTime, AdditionalOffset);
            }
            if (pixonachildpieces != null)
            {
                for (int i = 0; i < pixonachildpieces.Count; i++)
                {
                    pixonachildpieces[i].UpdatePixonaPiece(DeltaTime, player, vLocation);
                }
            }


            // After this point, AddOffset_WillResetEachFrame calls are ignored until
            // ResetAfterDraw_ReplacesPostDraw clears the gate.
            OffsetsHaveAlreadyBeenAddedThisFrame = true;
        }

        /// <summary>
        /// Only this piece's and its direct children's textures are swapped and then restored;
        /// grandchildren draw with their own textures.
        /// </summary>
        public void DrawPixonaPiece(Vector2 MasterMonsterPositionInScreenSpace, float ScaleMultiplier, SpriteBatch spritebatch, Texture2D OverrideWithThisTexture_IfPossibleSetTexture, ref int Depth)
        {
            Texture2D SavedTex = DrawTexture;
            DrawTexture = OverrideWithThisTexture_IfPossibleSetTexture;
            Texture2D[] SavedChildTex = new Texture2D[pixonachildpieces.Count];
            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                SavedChildTex[i] = pixonachildpieces[i].DrawTexture;
                pixonachildpieces[i].SetTexture(OverrideWithThisTexture_IfPossibleSetTexture);
            }

            DrawPixonaPiece(MasterMonsterPositionInScreenSpace, ScaleMultiplier, spritebatch, ref Depth);

            DrawTexture = SavedTex;
            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].SetTexture(SavedChildTex[i]);
            }
        }
        /// <summary>
        /// At Depth 0 the child offset uses vLocation unscaled. Otherwise vLocation is multiplied
        /// by scale times ScaleMultiplier, with Y stretched in landscape and X negated when
        /// flipped. With scale 2, multiplier 1.5 and location (10, 4), an unflipped portrait piece
        /// adds (30, 12) to its children's offset.
        /// </summary>
        public void DrawPixonaPiece(Vector2 AdditionalOffset, float ScaleMultiplier, SpriteBatch spritebatch, ref int Depth)
        {

            Vector2 vScreenRatio = Vector2.One;


            // Depth is read before this piece's own draw raises it, so the first piece drawn in a
            // call tree sees 0.
            if (Depth != 0)
            {
                vScreenRatio = new Vector2(scale * ScaleMultiplier);

                if (SEngine.Orientation.IsLandscape)
                {
                    vScreenRatio.Y *= SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
                if (IsXFlipped)
                {
                    vScreenRatio.X *= -1;
                }

            }

            for (int i = 0; i < components.Count; i++)
            {
                // Pre-draw sees the cascade offset from before the local draw, so it does not yet
                // include a root DrawOrigin contribution.
                components[i].PreDrawComponent(this, AdditionalOffset + CascadeOffset_ResetToZeroEveryFrame, ScaleMultiplier, spritebatch, ref Depth);
            }

            if (!SkipLocalDraw)
            {
                // Runs after every pre-draw and before any component draw, and it raises Depth
                // only when it runs.
                Draw_WithoutComponentDrawOrListDraw(AdditionalOffset + CascadeOffset_ResetToZeroEveryFrame, ScaleMultiplier, spritebatch, ref Depth);
            }

            for (int i = 0; i < components.Count; i++)
            {
                // Re-reads the cascade offset after the local draw, so any root DrawOrigin
                // contribution reaches these component draws and the children.
                components[i].DrawComponent(this, AdditionalOffset + CascadeOffset_ResetToZeroEveryFrame, ScaleMultiplier, spritebatch, ref Depth);
            }
            if (pixonachildpieces != null)
            {
                for (int i = 0; i < pixonachildpieces.Count; i++)
                {
                    pixonachildpieces[i].DrawPixonaPiece(AdditionalOffset + CascadeOffset_ResetToZeroEveryFrame + (vLocation * vScreenRatio), ScaleMultiplier, spritebatch, ref Depth);
                }
            }
        }
        /// <summary>
        /// Draws this piece's sprite alone. vLocation is scaled in place for non-root pieces and
        /// restored at the end. The sprite scale is vScale, with X negated when flipped.
        /// </summary>
        public void Draw_WithoutComponentDrawOrListDraw(Vector2 MasterMonsterPositionInScreenSpace, float ScaleMultiplier, SpriteBatch spritebatch, ref int Depth)
        {

            Vector2 vScreenRatio = vScale;
            Vector2 VLocOriginalStored = vLocation;

            if(IsXFlipped)
            {
                vScreenRatio.X = -vScreenRatio.X; //flip this pixona piece
            }

            if (Depth != 0)
            {
                
                // Scales the stored location itself so that the draw calls below see the
                // screen-space value; the copy taken above is what restores it.
                vLocation *= new Vector2(scale * ScaleMultiplier);
                if (SEngine.Orientation.IsLandscape)
                {
                    vLocation.Y *= SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
                if (IsXFlipped)
                {
                    vLocation.X *= -1;
                }
            }
            if (WillWorldOffsetDraw)
            {

                MasterMonsterPositionInScreenSpace += LocalOffset_ResetToZeroEveryFrame;
                // A non-zero Z depth uses the distance draw, with the sprite scale multiplied by
                // the screen ratio. A zero Z depth uses the plain world-offset draw with rotation
                // and no ratio multiplier.
                if (GetZDepth() != 0)
                {
                    WorldOffsetDistanceDraw(spritebatch, DrawTexture, true, (vScreenRatio * SEngine.Sengine.ScreenRatioUpwardsMultiplier), false,
                        vLocation + MasterMonsterPositionInScreenSpace
                        , false, PixonaFlags.WorldDistanceDrawXOnly, PixonaFlags.WorldDistanceDrawYOnly, 1);
                }
                else
                {
                    WorldOffsetDraw(spritebatch, DrawTexture,
                        vLocation + MasterMonsterPositionInScreenSpace, vScreenRatio, Rotation);
                }

            }
            else
            {
                MasterMonsterPositionInScreenSpace += LocalOffset_ResetToZeroEveryFrame;
                // This path leaves vLocation out of the position, so the sprite is placed at the
                // passed position plus the local offset.
                Draw(spritebatch, DrawTexture, MasterMonsterPositionInScreenSpace,
            (vScreenRatio) * SEngine.Sengine.ScreenRatioUpwardsMultiplier);
            }


            // Only the root adds its DrawOrigin, and only when the origin is non-zero and the skip
            // flag is cleared. Y is negated and stretched by the screen ratio, and then the whole
            // cascade offset is multiplied by vScale. An origin of (20, 10) at ratio 1 and scale 2
            // turns a zero cascade into (40, -20).
            if (Depth == 0 && DrawOrigin != Vector2.Zero && !SkipAddOffsetForRootDrawOrigin)
            {
                CascadeOffset_ResetToZeroEveryFrame += new Vector2(DrawOrigin.X, (DrawOrigin.Y * -1) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
                CascadeOffset_ResetToZeroEveryFrame *= vScale;
            }
            // Without this restore, the in-place scaling would compound on every draw.
            vLocation = VLocOriginalStored; //Resets 
            // Every later piece sees a non-zero Depth and takes the non-root path.
            Depth++;


        }
        /// <summary>
        /// Unlike the draw pass, this adds vLocation unscaled to the children's position and hands
        /// scale rather than ScaleMultiplier to the components. It clears both offsets after the
        /// children, but it leaves the offset gate set.
        /// </summary>
        public void PostDrawPixonaPiece(Vector2 MasterMonsterPositionInScreenSpace, float ScaleMultiplier, SpriteBatch spritebatch, ref int Depth)
        {
            for (int i = 0; i < components.Count; i++)
            {
                components[i].PostDrawComponent(this, MasterMonsterPositionInScreenSpace + vLocation, scale, spritebatch, ref Depth);
            }
            if (pixonachildpieces != null)
            {
                for (int i = 0; i < pixonachildpieces.Count; i++)
                {
                    pixonachildpieces[i].PostDrawPixonaPiece(MasterMonsterPositionInScreenSpace + vLocation, ScaleMultiplier, spritebatch, ref Depth);
                }
            }

            LocalOffset_ResetToZeroEveryFrame = Vector2.Zero;
            CascadeOffset_ResetToZeroEveryFrame = Vector2.Zero;
        }

        /// <summary>
        /// Clears children first, then reopens this piece's gate and zeroes both offsets, so
        /// AddOffset_WillResetEachFrame works again in the next frame.
        /// </summary>
        public void ResetAfterDraw_ReplacesPostDraw()
        {
            for (int i = 0; i < pixonachildpieces.Count; i++)
            {
                pixonachildpieces[i].ResetAfterDraw_ReplacesPostDraw();
            }

            OffsetsHaveAlreadyBeenAddedThisFrame = false;
            LocalOffset_ResetToZeroEveryFrame = Vector2.Zero;
            CascadeOffset_ResetToZeroEveryFrame = Vector2.Zero;
        }

        /// <summary>
        /// Writes the UsingList flag and, only when it is set, the child count followed by each
        /// child recursively.
        /// </summary>
        public void SavePixonaPiece(SEngine.Writer writer)
        {
            writer.WriteBool("m", UsingList);
            if (UsingList)
            {
                writer.WriteInt("m", this.pixonachildpieces.Count);
                for (int i = 0; i < this.pixonachildpieces.Count; i++)
                {
                    this.pixonachildpieces[i].SavePixonaPiece(writer);
                }
            }



        }
        /// <summary>
        /// Reads an int into huh and then UsingList. When UsingList is set, it reads the child
        /// count into huh and builds that many children through the load constructor, each loading
        /// itself recursively into a new list.
        /// </summary>
        public void LoadPixonaPiece(Reader reader)
        {
            int huh = 0;
            reader.ReadInt("m", ref huh);
            reader.ReadBool("m", ref UsingList);
            if (UsingList)
            {
                reader.ReadInt("m", ref huh);
                pixonachildpieces = new List<PixonaPiece>();
                for (int i = 0; i < huh; i++)
                {
                    PixonaPiece pixelpiece = new PixonaPiece(true);
                    pixelpiece.LoadPixonaPiece(reader);
                    pixonachildpieces.Add(pixelpiece);

                }
            }
        }
        //Rotate
        public void SetPositinsOnRotate()
        {
            // Called from the constructor and from SetScale; it derives the working scale from
            // BaseScale and copies it into both components of vScale.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(BaseScale);
            vScale = new Vector2(scale, scale);
        }
    }
}
