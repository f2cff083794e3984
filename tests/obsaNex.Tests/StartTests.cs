/*
 * Checks three helpers: XML round-tripping of a wind settings object, licence date and
 * registration checks, and the MD5 cipher text format.
 */
using System;
using System.IO;
using Quick3.ReinforcedConcrete;
using Xunit;

namespace obsaNex.Tests
{
    public class StartTests
    {
        [Fact]
        public void XmlSavesAModelIntoANewFolderAndLoadsItBack()
        {
            // The GUID folder does not exist yet, so the save must create it.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "eLoad.set");
            var wind = new MWind { ProvinceName = "北京", CityName = "北京", Height = "30", Int_City = 2, R = 1.25 };

            Xml<MWind>.Serializer(wind, path);
            var back = Xml<MWind>.Deserializer(path);

            // Comparing tuples checks every field in one assertion.
            Assert.Equal(("北京", "北京", "30", 2, 1.25), (back.ProvinceName, back.CityName, back.Height, back.Int_City, back.R));
        }

        [Fact]
        public void LicenceIsRefusedPastTheExpiryDate()
        {
            // Without an argument the check fails, while a far-future date passes.
            Assert.False(KeyForApp.IsValidDate());
            Assert.True(KeyForApp.IsValidDate("2999-1-1"));
            Assert.False(KeyForApp.RegistrationVerification(eRcAppliction.ApplictionName, eRcAppliction.ProductKey));
        }

        [Fact]
        public void CipherIsTheMd5OfSerialAndKeyAsDecimalBytes()
        {
            // MD5("abc") = 90 01 50 98 3c d2 4f b0 d6 96 3f 7d 28 e1 7f 72
            Assert.Equal("14418015260210791762141506312540225127114", KeyForApp.CalculateMD5CipherText("a", "bc"));
        }
    }
}
