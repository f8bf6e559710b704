/*
 * Contract for person and collection data: counting people, looking up an ID card number, adding,
 * reading, updating and deleting a Person with its PersonExt, and adding collection and iris rows.
 */
using BrateTro.irisDb.model;

namespace BrateTro.irisDb.service
{
    /// <summary>
    /// 人员与虹膜采集数据访问接口
    /// </summary>
    public interface IUserIrisService
    {
        int GetCountOfPerson();
        int IsIDCardNoPresent(string sIDCardNo);
        int AddPerson(Person person, PersonExt personExt);
        int DeletePerson(long personId);
        /// <summary>
        /// Returns its data through four ref arguments, so callers pass variables to be filled
        /// along with the id.
        /// </summary>
        int GetDetail(long personId, ref Person person, ref PersonExt personExt, ref IrisDataColl irisDataColl, ref IrisData irisData);
        int Update(Person person, PersonExt personExt, IrisDataColl irisDataColl);
        int AddIrisDataColl(IrisDataColl irisDataColl);
        int AddIrisData(IrisData irisData);
        string getCollNum();
    }
}
