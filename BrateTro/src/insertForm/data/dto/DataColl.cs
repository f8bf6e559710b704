/*
 * Holds one record of eight text values in a plain mutable object; every property reads or writes
 * its backing field directly, with no validation, trimming or conversion, so any string, including
 * null or empty, passes through unchanged.
 */
namespace BrateTro.insertForm.data.dto
{
	public class DataColl
	{
		private string irId;
		private string name;
		private string cardType;
		private string idCardNo;
		private string column3;
		private string collReason;
		/// <summary>
		/// Kept as a string rather than a date type, so its format is whatever the caller sets;
		/// nothing here parses or checks it.
		/// </summary>
		private string collTime;
		private string flgUpLoad;
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		public string CardType
		{
			get
			{
				return this.cardType;
			}
			set
			{
				this.cardType = value;
			}
		}
		public string IdCardNo
		{
			get
			{
				return this.idCardNo;
			}
			set
			{
				this.idCardNo = value;
			}
		}
		public string Column3
		{
			get
			{
				return this.column3;
			}
			set
			{
				this.column3 = value;
			}
		}
		public string CollReason
		{
			get
			{
				return this.collReason;
			}
			set
			{
				this.collReason = value;
			}
		}
		public string FlgUpLoad
		{
			get
			{
				return this.flgUpLoad;
			}
			set
			{
				this.flgUpLoad = value;
			}
		}
		public string CollTime
		{
			get
			{
				return this.collTime;
			}
			set
			{
				this.collTime = value;
			}
		}
		public string IrId
		{
			get
			{
				return this.irId;
			}
			set
			{
				this.irId = value;
			}
		}
	}
}
