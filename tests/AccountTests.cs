/*
 * Checks the account wallet, then reskin grants and applied reskins against the profiles loaded
 * from the asset files. The wallet test works on a bare AccountModel. The reskin tests go through
 * PlayerDataManager's static state, so each one begins with TestGame.Start at a fixed date.
 */
using System;
using System.Linq;
using Game.Framework.Systems;
using PeldaTia;
using PeldaTia.Framework.Data.Models.Items;
using PeldaTia.Framework.Data.Profiles;
using PeldaTia.Framework.Data.Profiles.Items;
using TPC_Controller;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AccountTests
    {
        [Fact]
        public void WalletSpendsOnlyWhatItHolds()
        {
            AccountModel account = new AccountModel();
            // On a new account even 0 counts as not enough, and removing 1 fails, so a currency
            // must be added before any check passes.
            Assert.False(account.IsEnoughCurrency(Currency.MedalRed, 0));
            Assert.False(account.RemoveCurrency(Currency.MedalRed, 1));

            // Adds accumulate: 5 + 3 gives 8. So 8 is enough and 9 is not, and the failed removal
            // of 9 leaves the balance at 8.
            account.AddAmountCurrency(Currency.MedalRed, 5);
            account.AddAmountCurrency(Currency.MedalRed, 3);
            Assert.True(account.IsEnoughCurrency(Currency.MedalRed, 8));
            Assert.False(account.IsEnoughCurrency(Currency.MedalRed, 9));
            Assert.False(account.RemoveCurrency(Currency.MedalRed, 9));
            Assert.Equal(8, account.GetCurrency(Currency.MedalRed));

            // Removing exactly the balance succeeds and leaves 0.
            Assert.True(account.RemoveCurrency(Currency.MedalRed, 8));
            Assert.Equal(0, account.GetCurrency(Currency.MedalRed));
        }

        [Fact]
        public void ReskinGrantsComeAndGoButPermanentOnesStay()
        {
            TestGame.Start(new DateTime(2026, 12, 13, 10, 0, 0));
            PlayerDataManager manager = new PlayerDataManager();
            // Three reskin shop profiles exist, ids 30, 31 and 32, and only 31 is of type
            // ClothColor.
            Assert.Equal(new[] { 30, 31, 32 }, PlayerDataManager.GetAllReskinShopProfiles().Select(profile => profile.Id).OrderBy(id => id));
            Assert.Equal(31, Assert.Single(PlayerDataManager.GetReskinShopProfiles(ReskinType.ClothColor)).Id);

            // Adding 31 twice keeps a single grant, and the grant stays permanent even though the
            // second add passes false. Removing it twice still leaves it in place.
            manager.AddAvailableReskin(31, true);
            manager.AddAvailableReskin(31, false);
            manager.RemoveAvailableReskin(31);
            manager.RemoveAvailableReskin(31);

            AvailableReskinProperty grant = Assert.Single(manager.GetAllAvailableReskinProperties());
            Assert.True(grant.IsPermanent);
            Assert.Same(grant, manager.GetAvailableReskin(31));
            // The account reskin takes its type and colour 0.5 from profile 31, and 5 as its
            // target id.
            AccountReskinModel reskin = new AccountReskinModel(grant.GetReskinShopProfile().ReskinShopModel, 5);
            Assert.Equal(ReskinType.ClothColor, reskin.ReskinType);
            Assert.Equal(0.5f, reskin.ClothColor);
            Assert.Equal(5, reskin.TargetId);
        }

        [Fact]
        public void AppliedReskinsAreFoundByTypeAndTarget()
        {
            TestGame.Start(new DateTime(2026, 12, 13, 10, 0, 0));
            // With nothing applied, the character colour is white, target 4 has no shield pattern,
            // and target 5 has cloth colour 0.
            Assert.Equal(Color.white, PlayerDataManager.GetReskinCharacterColor());
            Assert.Null(PlayerDataManager.GetReskinShieldPattern(4));
            Assert.Equal(0f, PlayerDataManager.GetReskinColor(5));
            ReskinShopModel shield = ((ReskinShopProfile) EntityProfilesDb.GetProfile(30)).ReskinShopModel;
            ReskinShopModel cloth = ((ReskinShopProfile) EntityProfilesDb.GetProfile(31)).ReskinShopModel;
            // Four reskins are set but only three are kept: the second ClothColor reskin for
            // target 5 replaces the first, so 0.25 is what reads back.
            PlayerDataManager.SetReskinCharacter(new AccountReskinModel(((ReskinShopProfile) EntityProfilesDb.GetProfile(32)).ReskinShopModel));
            PlayerDataManager.SetReskinCharacter(new AccountReskinModel(shield, 4));
            PlayerDataManager.SetReskinCharacter(new AccountReskinModel(cloth, 5));
            PlayerDataManager.SetReskinCharacter(new AccountReskinModel() { ReskinType = ReskinType.ClothColor, ClothColor = 0.25f, TargetId = 5 });

            // Profile 32 sets the character colour to opaque red.
            Assert.Equal(new Color(1f, 0f, 0f, 1f), PlayerDataManager.GetReskinCharacterColor());
            Assert.Equal(ReskinType.CharacterColor, PlayerDataManager.GetReskinCharacter().ReskinType);
            Assert.Equal(ReskinType.ShieldPattern, PlayerDataManager.GetReskinShield(4).ReskinType);
            // The shield reskin's texture is the very object at index 1 of the shared pattern
            // asset.
            Assert.Same(PatternTexureAsset.Instance.PatternTextures[1], PlayerDataManager.GetReskinShieldPattern(4).PatternTexture);
            Assert.Equal(0.25f, PlayerDataManager.GetReskinColor(5));
            Assert.Equal(3, PlayerDataManager.CurrentAccountModel.AccountReskinModels.Count);
            Assert.Same(PatternTexureAsset.Instance.PatternTextures[0], cloth.PatternTexture);

            // The setters clamp their values: PositionX 0.8 is stored as 0.5 and Angle 4 as π.
            // Pattern index 2 gives no texture.
            ReskinPatternProperty pattern = new ReskinPatternProperty(2) { PositionX = 0.8f, Angle = 4f };
            Assert.Equal(0.5f, pattern.PositionX);
            Assert.Equal(Mathf.PI, pattern.Angle);
            Assert.Null(pattern.PatternTexture);
        }
    }
}
