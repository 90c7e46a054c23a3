using System;

namespace Pelmevia.NorlaNor
{
    /// <summary>An approval the timecard's save invalidated, for the notification sent after the commit.</summary>
    public class ApprovalResetParam
    {
        public DateTime dtChangedDate;
        public DateTime dtWeekStart;
        public int iKeyEmp;
        public int iKeyOrig;
    }
}
