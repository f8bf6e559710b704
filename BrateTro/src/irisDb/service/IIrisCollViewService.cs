/*
 * Contract for reading the collection-record view: a filtered page as a DataTable, the count for
 * the same filter, the list of ids, and one record by id.
 */
using BrateTro.irisDb.model;
using System.Collections.Generic;
using System.Data;

namespace BrateTro.irisDb.service
{
    /// <summary>
    /// 采集记录视图数据访问接口
    /// </summary>
    public interface IIrisCollViewService
    {
        /// <summary>
        /// By the pattern GetUsers follows in CtrlUser, baseNum would be the page size and i the
        /// page number.
        /// </summary>
        DataTable GetColl(int baseNum, int i, string searchStr);
        int GetCollCount(string searchStr);
        List<string> GetIrIdList();
        IrisCollView GetIrisCollViewByIrid(long irid);
    }
}
