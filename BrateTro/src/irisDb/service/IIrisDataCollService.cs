/*
 * Contract with one update to a collection record, keyed by the long irid, taking uploadCode,
 * upLoadUser and resUpload strings.
 */
namespace BrateTro.irisDb.service
{
    /// <summary>
    /// 虹膜数据采集表数据访问接口
    /// </summary>
    public interface IIrisDataCollService
    {
        int UpdateColldata(long irid, string uploadCode, string upLoadUser, string resUpload);
    }
}
