/*
 * Shows a hero's wall posts as a scrollable column and lets a controller step through them. The
 * constructor reverses the container's post order and hides every unread post except one. When a
 * post's update reports true, the post above it is revealed. SetPositionsOnRotate stacks the posts
 * and creates the spring drag zone, so it must run before the first draw or update that uses the
 * zone. DrawWallPostsManager then measures the drawn height and turns drag scrolling on or off, so
 * drawing also decides the scroll state for the next update. A selection index of -1 means no post
 * is selected.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.DragHandlers;

namespace DesertIslandFishing.HeroSelection.HeroInfo.WallPosts
{
    class WallPostsManager
    {
        List<Post> posts;
        float FullHeight;


        private SpringDrag_ZoneManager springdragzone;
        bool UsingSpringZone;

        public Vector2 CurrentOffsetFromDragging;

        float BaseDrag;

        /// <summary>
        /// -1 means no post is selected. Otherwise it indexes posts.
        /// </summary>
        int currentselectedentry;
        int LastSelectedByContreoller;
        public WallPostsManager(Player player)
        {
            posts = new List<Post>();
            List<FakeFriendWallPost> playerwallposts = player.herocontainer.GetCurrentPosts(player.livestats.heroeForShowingMessages);
            currentselectedentry = -1;

            posts = new List<Post>();
            bool started = false; 
            // Posts are added in reverse, so posts[0] is the last entry of the container's list.
            // Each Post still gets its original index.
            for (int i = playerwallposts.Count - 1; i >= 0; i--)
            {
                posts.Add(new Post(playerwallposts[i], player.livestats.heroeForShowingMessages, i,started));
            }

    
            
            bool HasAlreadyOpenedTheNewPost = false;
            // The scan runs from the end of posts, so the unread post with the highest index stays
            // visible and every other unread post is hidden. Example: if all three of three posts
            // are unread, posts[2] shows and posts[1] and posts[0] start hidden.
            for (int i = posts.Count-1; i >=0; i--)
            {
                if(posts[i].Ref_allpost.HasBeenRead==false)
                {
                    if (HasAlreadyOpenedTheNewPost==false)
                    {
                        HasAlreadyOpenedTheNewPost = true;
                    }
                    else //already opened up a thread
                    {
                        posts[i].SetHidden();
                    }
                }
            }
        }
        public bool TryCloseSelectedHeadingWithController()
        {
            // Only acts when a post is selected and open or opening. Returning true lets the
            // caller treat the cancel press as used.
            if (currentselectedentry > -1 && posts[currentselectedentry].GetIsOpenOrOpening() == true)
            {
                posts[currentselectedentry].FlipMessageStateController();
                return true;
            }
            return false;
        }
        public void ContreollerMovedLaterallyAway(bool MovedOff)
        {
            // Moving off needs a valid current selection, because index -1 would fail here. Moving
            // back reselects the post saved at that point.
            if (MovedOff == true)
            {
                LastSelectedByContreoller = currentselectedentry;
                posts[currentselectedentry].SelectThis(false);
            }
            else
            {
                posts[LastSelectedByContreoller].SelectThis(true);
            }
        }
        /// <summary>
        /// Up moves to the nearest visible post with a lower index. If there is none, nothing stays
        /// selected and true is returned. Down moves to the next visible post with a higher index
        /// and always returns false.
        /// </summary>
        public bool ControllerSelect(bool IsUp, bool ForceSelectFirstEntry = false)
        {
            bool ReturnValue = false;
            if (ForceSelectFirstEntry)
            {
                for (int i = 0; i < posts.Count; i++)
                {
                    posts[i].SelectThis(false);
                }
                currentselectedentry = -1;
            }
            if (IsUp == true)
            {
                bool FoundNewOne = false;
                if (currentselectedentry > -1)
                {
                    posts[currentselectedentry].SelectThis(false);
                    if (currentselectedentry > 0)
                    {
                        // The loop runs all the way to 0, but the flag keeps only the first,
                        // nearest match. Example: with 3 selected and posts[2] hidden, posts[1] is
                        // chosen.
                        for (int i = currentselectedentry-1; i > -1; i--)
                        {
                            if (posts[i].GetIsHiiden()==false)
                            {
                                if (FoundNewOne == false)
                                {
                                    currentselectedentry = i;
                                    posts[i].SelectThis(true);
                                    FoundNewOne = true;
                                }
                            }
                        }
                    }
                }
              
                // Reached when nothing was selected or every post above is hidden, so pressing up
                // leaves the column.
                if (FoundNewOne == false)
                {
                    ReturnValue = true;
                    currentselectedentry = -1;
                }
            }
            else
            {
                // Down on the last post does nothing. From -1 the search starts at index 0.
                if(currentselectedentry!=posts.Count-1)
                {
                    if (currentselectedentry > -1)
                    {
                        posts[currentselectedentry].SelectThis(false);
                    }
                    bool Found = false;
                    for (int i = currentselectedentry+1; i < posts.Count; i++)
                    {
                        if (posts[i].GetIsHiiden() == false)
                        {
                            if (Found == false)
                            {
                                currentselectedentry = i;
                                posts[i].SelectThis(true);
                                Found = true;
                            }
                        }
                    }

                }
            }
            return ReturnValue;
        }
        public void UpdateWallPostsManager(Vector2 Offset, Player player, float DeltaTime)
        {
            Vector2 TomoveOnBelow = Vector2.Zero;
            // The same TomoveOnBelow vector is passed by ref to every post in order.
            for (int i = 0; i < posts.Count; i++)
            {
                if (posts[i].UpdatePost(Offset + CurrentOffsetFromDragging, player, DeltaTime, ref TomoveOnBelow))
                {
                    // A post that reports true reveals the post above it, so hidden unread posts
                    // show one at a time, from higher indices to lower.
                    if (i > 0)
                    {
                        posts[i - 1].Reveal();
                    }
                }
                
            }
            if (UsingSpringZone == true)
            {
                springdragzone.UpdateSpringDrag_ZoneManager(player.player.touchinput, 100);
                CurrentOffsetFromDragging = springdragzone.CurrentOffset;
            }
        }
        public void DrawWallPostsManager(Vector2 Offset)
        {
            Vector2 TomoveOnBelow = Vector2.Zero;
            for (int i = 0; i < posts.Count; i++)
            {
                posts[i].DrawPost(Offset+CurrentOffsetFromDragging,ref TomoveOnBelow);              
            }

            // Example: in portrait BaseDrag is 400. If the posts add up to 550, scrolling turns on
            // and the drag limit becomes -550. At 400 or less, the drag is reset to zero.
            if (TomoveOnBelow.Y > BaseDrag)
            {
                UsingSpringZone = true;
                FullHeight = TomoveOnBelow.Y;
                springdragzone.Min = -FullHeight;
            }
            else
            {
                UsingSpringZone = false;
                CurrentOffsetFromDragging = Vector2.Zero;
            }
        }
        public void SetPositionsOnRotate(float YBase)
        {
            // Posts start 10 below the given base. Each post moves YBase down by its own height
            // through ref.
            YBase += 10;

            float SpringStart = YBase;
           
            for (int i = 0; i < posts.Count; i++)
            {
                posts[i].SetPositionsOnRotate(ref YBase);
                  
            }

            // A zone is always created here, so Draw can set its Min even when the posts fit on
            // screen.
            springdragzone = new SpringDrag_ZoneManager(-FullHeight, Vector2.Zero, Sengine.ReferenceScreenRes,true);

            // Example: if the posts end at Y 1000, FullHeight is 1000 - 750 - 100 = 150.
            float BottomOfScope = 630 + 120;
            if (YBase > BottomOfScope)
            {
                UsingSpringZone = true;
                FullHeight = YBase - BottomOfScope ;
            
                FullHeight -= 100;
              
                springdragzone = new SpringDrag_ZoneManager(-FullHeight, new Vector2(MobileDeviceFrame.WindowWidth * SceneData.GetWIdthForPixonaSkillsColumn() + MobileDeviceFrame.LeftSpace, SpringStart), new Vector2(1024, 768),true);
             
                // The zone that is kept spans from the origin to the reference screen resolution.
                springdragzone = new SpringDrag_ZoneManager(-FullHeight, Vector2.Zero, Sengine.ReferenceScreenRes,true);
            }
            else
            {
                UsingSpringZone = false;
                FullHeight = 0;
                CurrentOffsetFromDragging = Vector2.Zero;
            }


            // BaseDrag is the drawn height that Draw must exceed before it turns on scrolling.
            if (Orientation.IsLandscape == false)
            {
                BaseDrag = 400;
            }
            else
            {
                BaseDrag = 200 * Sengine.ScreenRationReductionMultiplier.Y;
            }
        }


    

    }
}
