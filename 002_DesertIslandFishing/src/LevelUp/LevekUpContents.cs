/*
 * Body of the level-up screen: a LevelBarHolder with a master level bar and three skill bars, plus
 * an about-this-skill page that slides in over them. Lerper.Value works as a 0-to-1 slide: the
 * bars are shifted down by Value*768 and the about page is drawn at 768*(1-Value), so at 0 only
 * the bars show and at 1 only the page shows. Clicking a bar's about button creates the page and
 * starts the slide, and the page's back button starts the slide back. LevelBarHolder lays out the
 * bars, forwards controller selection and add/subtract presses, and reports which skill was
 * changed and how.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.LevelUp
{
    class LevekUpContents
    {
        public LevelBarHolder barContainer;

        /// <summary>
        /// Only the Y of BannerSpace is set, in SetPositionsOnRotate, to the YBase below the
        /// banner; X stays 0.
        /// </summary>
        Vector2 BannerSpace;
        DesertIslandFishing.LevelUp.AboutThisSkill.AboutThisSkillManager aboutthisskill;
        SEngine.LerpHandler_Float Lerper;
        LevelUpControlelrMatrix controllerMatrix;
        public LevekUpContents(Player player, bool IsForLevelUp, DesertIslandFishing.Post_Data.Hero_Or_FriendName hero)
        {
            barContainer = new LevelBarHolder(player, IsForLevelUp, hero);

            Lerper = new SEngine.LerpHandler_Float();

            controllerMatrix = new LevelUpControlelrMatrix();
        }

        public bool UpdateLevekUpContents(float DeltaTime, Vector2 Offset, Player player, out bool PressedAddStat,
                                            out DesertIslandFishing.PlayerDir.HeroSkillType heroskillmodified,
                                            DesertIslandFishing.Post_Data.Hero_Or_FriendName heroname)
        {
            bool Lerping = false;
            Lerper.UpdateLerpHandler(DeltaTime);

            // The bars slide down as the lerp rises; at Value 0.5 they are drawn 384 pixels lower.
            DesertIslandFishing.PlayerDir.HeroSkillType Openthis = barContainer.UpdateLevelBarHolder(DeltaTime,
                    player, BannerSpace + Offset + new Vector2(0f, Lerper.Value * 768f), out PressedAddStat, out heroskillmodified);

            // Count is the "nothing clicked" sentinel. A page opens only while the lerp sits
            // exactly at 0, so clicks during a slide or while the page is showing are ignored.
            if (Openthis != PlayerDir.HeroSkillType.Count && Lerper.Value==0)
            {
                aboutthisskill = new LevelUp.AboutThisSkill.AboutThisSkillManager(Openthis, player, heroname);
                Lerper.SetLerp(false, 0f, 1f, 3f, false);
                // Lerping is true only on the frame in which a page is opened.
                Lerping = true;
            }

            // The page stays active while any part of it is on screen. At Value 1 it sits at
            // BannerSpace, and at Value 0.25 it is 576 pixels lower.
            if (Lerper.Value > 0f && aboutthisskill != null)
            {
                if (aboutthisskill.UpdateAboutThisSkillManager(player, Offset + BannerSpace + new Vector2(0f, 768f - 768f * Lerper.Value)))
                {
                    // The back button restarts the lerp with different settings, which slides the
                    // page back out.
                    Lerper.SetLerp(false, 0f, 0f, 3f, false);
                }
            }

            return Lerping;
        }
        public void ScrubContenetsCurrentLevellingUpStatus(LevelUp.PointsToSpend.PointsToSpendManager pointstoSpend,
                                        DesertIslandFishing.Post_Data.Hero_Or_FriendName heroname, Player player)
        {
            barContainer.ScrubContenetsCurrentLevellingUpStatus(pointstoSpend, heroname, player);
        }
        public void ForceLerpOn()
        {
            Lerper.SetLerp(true, 1f, 0f, 3f, true);
        }
        public void DrawLevekUpContents(Vector2 Offset)
        {
            // Once Value reaches 1 the bars are a full 768 pixels down and are not drawn.
            if (Lerper.Value < 1f)
            {
                barContainer.DrawLevelBarHolder(Offset + BannerSpace + new Vector2(0f, Lerper.Value * 768f));
            }
            if (Lerper.Value > 0f && aboutthisskill != null)
            {
                aboutthisskill.DrawAboutThisSkillManager(Offset + BannerSpace + new Vector2(0f, 768f - 768f * Lerper.Value));
            }
        }

        public void SetPositionsOnRotate(float YBase, out float Botton)
        {
            // YBase is stored in BannerSpace, so bar positions stay relative and the offset is
            // added at draw time.
            BannerSpace.Y = YBase;
            barContainer.SetPositionsOnRotate();

            if (aboutthisskill != null)
            {
                // The about page is placed against the bar holder's top Y, which is relative and
                // does not include YBase.
                aboutthisskill.SetPositionsOnRotate(barContainer.GetTopY());
            }

            Botton = barContainer.GetBottom();

            // Botton comes back in screen terms: the last bar's relative bottom plus YBase.
            Botton += YBase;
        }
         
    }

    

    /// <summary>
    /// Holds the master level bar and three skill bars. The array index doubles as the
    /// HeroSkillType value, 0 to 2.
    /// </summary>
    class LevelBarHolder
    {
        LevelUpBar.LevelBar MasteeLevelBar;
        LevelUpBar.LevelBar[] levelbars;
        Post_Data.Hero_Or_FriendName hero;

        /// <summary>
        /// -1 means no bar is highlighted by the controller.
        /// </summary>
        int CurrentlySelectedWithController;
        
        public LevelBarHolder(Player player, bool IsForLevelUp, DesertIslandFishing.Post_Data.Hero_Or_FriendName _hero)
        {
            CurrentlySelectedWithController = -1;
            hero = _hero;
            // levelbars is still null at this point, so the three bars are always created here.
            if (levelbars == null)
            {
                levelbars = new LevelUpBar.LevelBar[3];
                for (int i = 0; i < 3; i++)
                {
                    // Skill bars get add/subtract buttons only when IsForLevelUp is set. Casting i
                    // to a skill type requires skill types 0 to 2 to be these three skills.
                    levelbars[i] = new LevelUpBar.LevelBar(player, (DesertIslandFishing.PlayerDir.HeroSkillType)i, false, false, IsForLevelUp);
                }
            }

            for (int i = 0; i < levelbars.Length; i++)
            {
                levelbars[i].ScrubThisEntry(player, hero);
            }

            // The master bar uses the Level type with contents blocked and no add buttons, but
            // keeps its about button.
            MasteeLevelBar = new LevelUpBar.LevelBar(player, DesertIslandFishing.PlayerDir.HeroSkillType.Level, true, false);
            MasteeLevelBar.ScrubThisEntry(player, hero);
        }

        

        /// <summary>
        /// Selecting the same index again does nothing. Otherwise the old highlight is cleared,
        /// when there is one, before the new one is set.
        /// </summary>
        public void SelecteWithController(int SelectThis)
        {
            if (CurrentlySelectedWithController != SelectThis)
            {
                if (CurrentlySelectedWithController > -1)
                {
                    levelbars[CurrentlySelectedWithController].SelectWithController(false);
                }

                CurrentlySelectedWithController = SelectThis;
                levelbars[CurrentlySelectedWithController].SelectWithController(true);
            }
        }
        public void PlayerPressedAddOrSubtract(bool WasAdd)
        {
            // Presses are ignored until a bar has been selected with the controller.
            if (CurrentlySelectedWithController > -1)
            {
                levelbars[CurrentlySelectedWithController].PlayerPressedAddOrSubtract(WasAdd);
            }
        }

        
        public void ScrubContenetsCurrentLevellingUpStatus(LevelUp.PointsToSpend.PointsToSpendManager pointstoSpend,
                                    DesertIslandFishing.Post_Data.Hero_Or_FriendName heroname, Player player)
        {

            hero = heroname;

            MasteeLevelBar.ScrubThisEntry(player, hero);

            for (int i = 0; i < levelbars.Length; i++)
            {
                // Each skill bar gets this hero's allocated points and whether the pool still has
                // points before it is re-read from the player's stats.
                levelbars[i].SetBarAddMinus(pointstoSpend.GetPoints(heroname, (PlayerDir.HeroSkillType)i),
                                pointstoSpend.HasPointsLeft(), player, heroname);

                levelbars[i].ScrubThisEntry(player, heroname);
            }

            // Re-layout is needed because re-reading a bar rebuilds its star bar, which has no
            // position yet.
            SetPositionsOnRotate();
        }

        public PlayerDir.HeroSkillType UpdateLevelBarHolder(float DeltaTime,
                    Player player, Vector2 Offset, out bool PressedAddStat,
                    out DesertIslandFishing.PlayerDir.HeroSkillType heroskillmodified)
        {
            // Count in both outputs means no about click and no stat change.
            heroskillmodified = PlayerDir.HeroSkillType.Count;
            PlayerDir.HeroSkillType Openthis = PlayerDir.HeroSkillType.Count;
            PressedAddStat = false;
            for (int i = 0; i < levelbars.Length; i++)
            {
                bool Add;
                bool Remo;
                // An about click clears all of the player's input, so the same click is not
                // handled again elsewhere this frame.
                if (levelbars[i].UpdateLevelBar(Offset, player, out Remo, out Add, DeltaTime))
                {
                    player.ClearAllInput();
                    Openthis = levelbars[i].heroskilltyype;
                }
                // LevelBar's first out is its add flag. Passed in this order, Remo receives add
                // and Add receives remove, so PressedAddStat ends up true for an add and false for
                // a remove. If several bars report a press, the last one wins.
                if (Remo || Add)
                {
                    PressedAddStat = Remo;
                    heroskillmodified = (DesertIslandFishing.PlayerDir.HeroSkillType)i;
                }
            }

            bool r;
            bool a;
            // The master bar has no add buttons, so r and a are discarded; only its about click
            // matters, and it opens the Level page.
            if (MasteeLevelBar.UpdateLevelBar(Offset, player, out r, out a, DeltaTime))
            {
                Openthis = PlayerDir.HeroSkillType.Level;
            }

            return Openthis;
        }

        public void DrawLevelBarHolder(Vector2 Offset)
        {
            MasteeLevelBar.DrawLevelBar(Offset);

            for (int i = 0; i < levelbars.Length; i++)
            {
                levelbars[i].DrawLevelBar(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            // Base sizes are scaled by the screen ratio and the Steam factor in landscape, or by
            // the orientation helper in portrait.
            float HeightBetweenMasteLevelAndOthers = 6f;
            float BarHeight = 93f;
            float HeightBetweenitems = 48f;

            if (Orientation.IsLandscape)
            {
                BarHeight *= Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam;
                HeightBetweenitems *= Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam;
                HeightBetweenMasteLevelAndOthers *= Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam;
            }
            else
            {
                BarHeight = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(BarHeight);
                HeightBetweenitems = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(HeightBetweenitems);
                HeightBetweenMasteLevelAndOthers = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(HeightBetweenMasteLevelAndOthers);
            }

            MasteeLevelBar.SetPositionsOnRotate(HeightBetweenMasteLevelAndOthers);
            for (int i = 0; i < levelbars.Length; i++)
            {
                // Bar i sits at BarHeight*i + HeightBetweenitems + Gap*(i+2). With landscape
                // multipliers of 1, the bars are at 60, 159 and 258, and the master bar is at 6.
                levelbars[i].SetPositionsOnRotate(BarHeight * i + HeightBetweenitems + HeightBetweenMasteLevelAndOthers + HeightBetweenMasteLevelAndOthers * (i + 1));
            }

        }

        public float GetTopY()
        {
            return MasteeLevelBar.GetPosition().Y;
        }
        public float GetBottom()
        {
            // The bottom is the last skill bar's Y plus 50; both branches add the same amount.
            float answer = levelbars[levelbars.Length - 1].GetPosition().Y;
            if (Orientation.IsLandscape)
            {
                answer += 50f;
            }
            else
            {
                answer += 50f;
            }
            return answer;

        }
    }
}
