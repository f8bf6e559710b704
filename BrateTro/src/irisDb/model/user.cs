/*
 * Holds one user record as private fields behind plain get/set properties, with no checks or
 * logic, so the calling code decides every value.
 */
using System;


namespace BrateTro.irisDb.model
{
    public class User
    {
        private long id;
        private String userId;
        private String name;
        private String policeId;
        private String userNumber;
        private String password;
        private int userType;
        private DateTime creatTime;
        /// <summary>
        /// IsAdmin, UserType and Active are ints, not bools, so this class accepts any integer and
        /// sets no range.
        /// </summary>
        private int isAdmin;
        private String isSynch;
        private String synchMessage;
        private int active;

        public long Id { get => id; set => id = value; }
        public string UserId { get => userId; set => userId = value; }
        public string Name { get => name; set => name = value; }
        public string PoliceId { get => policeId; set => policeId = value; }
        public string UserNumber { get => userNumber; set => userNumber = value; }
        public string Password { get => password; set => password = value; }
        public int UserType { get => userType; set => userType = value; }
        /// <summary>
        /// Unless set, CreatTime keeps the DateTime default, DateTime.MinValue.
        /// </summary>
        public DateTime CreatTime { get => creatTime; set => creatTime = value; }
        public int IsAdmin { get => isAdmin; set => isAdmin = value; }
        /// <summary>
        /// IsSynch is a string, so it stays null until assigned.
        /// </summary>
        public string IsSynch { get => isSynch; set => isSynch = value; }
        public string SynchMessage { get => synchMessage; set => synchMessage = value; }
        public int Active { get => active; set => active = value; }
    }
}
