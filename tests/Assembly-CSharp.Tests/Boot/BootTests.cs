using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Xunit;

namespace Assembly_CSharp.Tests.Boot
{
    public class BootTests
    {
        [Fact]
        public void SplashSceneLoadsTheShippedCatalogueStringsAndSave()
        {
            GameBoot.Start();

            var weapons = GameBoot.Get<WeaponController>();
            var spacecrafts = GameBoot.Get<SpacecraftController>();
            Assert.True(weapons.GetAllSelectableWeapons().Count() >= 50);
            Assert.NotNull(weapons.GetNewWeapon("SquidGoo"));
            Assert.NotNull(spacecrafts.GetNewSpacecraft("TickMinion"));
            Assert.Equal(2, spacecrafts.GetUnlockedSpacecrafts().Count);
        }
    }
}
