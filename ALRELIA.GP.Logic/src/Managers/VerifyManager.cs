/*
 * Saves a verification as one Verifications row in the main database, with GETDATE() as
 * VerifiedOn, then hands the same outcome to WSManager, which writes it to the transaction folder
 * for a later upload. The insert runs first, so if it throws, nothing is queued.
 */
using System;
using System.Drawing;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Logic.Managers
{
    /// <summary>
    /// Keeps the outcome of each verification in table Verifications and queues it for the
    /// registry.
    /// </summary>
    public static class VerifyManager
    {
        /// <summary>
        /// stoneNumber is trimmed and a null one becomes an empty string; any other null string is
        /// stored as NULL.
        /// </summary>
        public static void SaveVerification(string stoneNumber, string diamondCode, string locationCode, string verifiedBy, int score, int powerLevel,
            string verifyResult, string machineName, string comments, Bitmap image, Bitmap image180)
        {
            // The front image is converted once, and those bytes are both stored and sent. The
            // 180° image is only stored.
            byte[] bytes = BitmapHelper.convertToBytes(image);
            Db.Execute(Db.Main,
                "INSERT INTO Verifications (StoneNumber, DiamondCode, LocationCode, VerifiedBy, VerifyPerc, PowerLevel, VerifyResult, VerifiedOn, MachineName, Comments, VerifyImage, VerifyImage180) " +
                "VALUES (@stoneNumber, @diamondCode, @locationCode, @verifiedBy, @score, @powerLevel, @verifyResult, GETDATE(), @machineName, @comments, @image, @image180)",
                Db.P("@stoneNumber", (stoneNumber ?? "").Trim()), Db.P("@diamondCode", diamondCode), Db.P("@locationCode", locationCode),
                Db.P("@verifiedBy", verifiedBy), Db.P("@score", score), Db.P("@powerLevel", powerLevel), Db.P("@verifyResult", verifyResult),
                Db.P("@machineName", machineName), Db.P("@comments", comments),
                Db.Blob("@image", bytes), Db.Blob("@image180", BitmapHelper.convertToBytes(image180)));
            // The stone number, the location code and the 180° image are not sent. VerifiedOn uses
            // this station's clock, not the database's.
            WSManager.SendVerification(new VerificationInfo
            {
                DiamondCode = diamondCode, VerifyPerc = score, VerifyResult = verifyResult, VerifiedOn = DateTime.Now, PowerLevel = powerLevel,
                VerifiedBy = verifiedBy, MachineName = machineName, GPSerialNumber = Settings.ScannerSerialNumber, VerifyImage = bytes, Comments = comments
            });
        }
    }
}
