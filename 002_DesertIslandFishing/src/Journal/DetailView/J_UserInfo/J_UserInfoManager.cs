/*
 * Builds and draws the journal's user info block below the description: reward info, trade button
 * and user profile, all inside one frame. Their heights add up in a shared counter passed by
 * reference in that order. The frame is sized from the final total, so it must be built last.
 * Everything is drawn relative to a top-left point set once in the constructor.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Journal.DetailView.J_UserInfo
{
    class J_UserInfoManager
    {
        J_UserInfo_Reward.UserInfo_Frame userinfoframe;
        public Vector2 TopLeftPos;


        J_UserInfo_Reward.UserProfile.UserProfileManager userprofilemanager;
        J_UserInfo_Reward.TradeButton.TradeButtonManager tradebuttonmanager;
        J_UserInfo_Reward.RewardInfo.RewardInfoManager rewardinfo;
        

        public J_UserInfoManager(float YBase, float DescriptionHeaight)
        {
            // X is the window centre plus half a row, minus 31. Y sits 15 below the description.
            TopLeftPos = new Vector2(DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth * 0.5f + SceneData.GetRowSize() * 0.5f, 0);
            TopLeftPos.X -= 31;
            TopLeftPos.Y += DescriptionHeaight + 15;

            float Height = 0;


            rewardinfo = new J_UserInfo_Reward.RewardInfo.RewardInfoManager(ref Height) ;
            tradebuttonmanager = new J_UserInfo_Reward.TradeButton.TradeButtonManager(ref Height, true);
            userprofilemanager = new J_UserInfo_Reward.UserProfile.UserProfileManager(ref Height);
            



            userinfoframe = new J_UserInfo_Reward.UserInfo_Frame(Height);
        }

        public void UpdateJ_UserInfoManager(Player player, float DeltaTime)
        {
            userprofilemanager.UpdateUserProfileManager();
            tradebuttonmanager.UpdateTradeButtonManager(DeltaTime);
        }

        public void DrawJ_UserInfoManager( Vector2 Offset)
        {
            // The frame is drawn first so the parts lie on top of it.
            userinfoframe.DrawUserInfo_Frame(Offset + TopLeftPos);

            tradebuttonmanager.DrawTradeButtonManager(Offset + TopLeftPos);
            rewardinfo.DrawRewardInfoManager(Offset + TopLeftPos);
            userprofilemanager.DrawUserProfileManager(Offset + TopLeftPos);
        }

        public void SetPositionsOnRotate(float YBae)
        {
            
        }
    }
}
