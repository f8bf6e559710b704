/*
 * Declares a single upload operation that takes a list of request data and returns an integer
 * result.
 */
using BrateTro.insertForm.data.dto;
using System.Collections.Generic;

namespace BrateTro.insertForm.service
{
    /// <summary>
    /// 采集数据上传接口
    /// </summary>
    public interface IDataSynchService
    {
        int synchIrisCollData(List<RequestData> requestDatas);
    }
}
