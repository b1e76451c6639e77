/*
 * Tests two behaviours of PlayerDataManager's server clock. The first test checks that the ads
 * ticket time written while the culture is Russian reads back as the same date. The second test
 * checks that a new game sets the ticket time one day before server time, and that reading
 * ServerTime throws once its time source is removed.
 */
using System;
using System.Globalization;
using Game.Framework.Systems;
using Xunit;

namespace Game.Tests
{
    public class ServerTimeTests
    {
        [Fact]
        public void AdsTicketTimeReadsBackInAnyCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // The culture is swapped before the game starts, and the finally block restores it
                // so that later tests see the original culture.
                CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
                TestGame.Start(new DateTime(2026, 12, 13, 12, 0, 0));

                PlayerDataManager.LastAdsTicketGainTime = new DateTime(2026, 3, 4, 10, 0, 0);

                Assert.Equal(new DateTime(2026, 3, 4, 10, 0, 0), PlayerDataManager.LastAdsTicketGainTime);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ServerTimeNeedsATimeSource()
        {
            DateTime now = new DateTime(2026, 12, 13, 12, 0, 0);
            TestGame.Start(now);
            Assert.Equal(now.AddHours(-24), PlayerDataManager.LastAdsTicketGainTime);

            PlayerDataManager.GetServerTime = null;

            Assert.Throws<Exception>(() => PlayerDataManager.ServerTime);
        }
    }
}
