/*
 * Holds one iris record linked by sId, with string fields for each eye's iris data and image
 * paths, a video path, and inline data for the first image of each eye.
 */
using System;

namespace BrateTro.irisDb.model
{
    /// <summary>
    /// 人员虹膜信息表 iris_data
    /// </summary>
    public class IrisData
    {
        public long irId { get; set; }
        public long sId { get; set; }
        public String irisL { get; set; }
        public String irisR { get; set; }
        public String pathVideo { get; set; }
        public String imageL1 { get; set; }
        public String imageL2 { get; set; }
        public String imageR1 { get; set; }
        public String imageR2 { get; set; }
        /// <summary>
        /// 左眼图像 data:image/bmp;base64,...
        /// </summary>
        public String imageL1Data { get; set; }
        /// <summary>
        /// Same string form as imageL1Data, for the R side.
        /// </summary>
        public String imageR1Data { get; set; }
    }
}
