/*
 * Declares the WCF operations of the light service. Callers pass label, desk, seeds number,
 * barcode or user values and get back a string, an ELabel or a FormatedResult.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace ZalviRo.wms.win
{
    /// <summary>
    /// The light service that the handhelds call: one operation per public method of ServiceLight.
    /// </summary>
    [ServiceContract]
    public interface IServiceLight
    {
        [OperationContract]
        ELabel getLabel(string Id);

        [OperationContract]
        string lightLabels(List<ELabel> labels);

        [OperationContract]
        string lightLabels2(string s);

        [OperationContract]
        string lightLabel(string Id);

        [OperationContract]
        string startSeeds(int deskId, string seedsNo);

        /// <summary>
        /// Unlike lightSeed, this takes no deskId.
        /// </summary>
        [OperationContract]
        FormatedResult lightDeskSeed(string seedsNo, string barcode, int userId, bool isValid);

        [OperationContract]
        FormatedResult lightSeed(int deskId, string seedsNo, string barcode, int userId, bool isValid);

        /// <summary>
        /// This takes the same SeedsItem shape that getSeedItems builds.
        /// </summary>
        [OperationContract]
        string uploadSeeds(List<SeedsItem> seeds);

        /// <summary>
        /// Turning a light on and off take the same three parameters.
        /// </summary>
        [OperationContract]
        string turnOnLight(int lightId, byte which, int portNo);

        [OperationContract]
        string turnOffLight(int lightId, byte which, int portNo);

        [OperationContract]
        string turnOnLightByScan(int deskId, string barcode);
    }
}
