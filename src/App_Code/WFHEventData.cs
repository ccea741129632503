/*
 * Stores work-from-home requests and classifies each requested day as clubbed or normal, so
 * clubbed days can be counted per employee and year setting against a company's limit.
 * SubmitWFHEntry skips the dates the employee already has, inserts one WFHRequests row and one
 * WFHDates row for each new date, classifies each date through ClassifyClubbing and IsOffDay, and
 * tags it with the year setting that covers it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BusinessAccessLayer;

public class WFHEventData
{
    // Clubbed: the WFH part of the day touches an off day before or after it.
    public string ClassifyClubbing(DateTime dtDate, string strSession, string strEmployeeCode, int intCompanyId)
    {
        // A Second Half session skips the day before and a First Half skips the day after; any
        // other session, such as Full Day, checks both sides. A Monday Full Day is clubbed because
        // of the Sunday, but a Monday Second Half is clubbed only if the Tuesday is off.
        if ((strSession != "Second Half" && IsOffDay(dtDate.AddDays(-1), strEmployeeCode, intCompanyId)) ||
            (strSession != "First Half" && IsOffDay(dtDate.AddDays(1), strEmployeeCode, intCompanyId)))
            return "Clubbed";
        return "Normal";
    }

    // A Saturday, a Sunday, a holiday of the company or a day of the employee's leave.
    private bool IsOffDay(DateTime dtDate, string strEmployeeCode, int intCompanyId)
    {
        if (dtDate.DayOfWeek == DayOfWeek.Saturday || dtDate.DayOfWeek == DayOfWeek.Sunday)
            return true;
        // Dates are compared as yyyy-MM-dd text, so stored dates must use the same form for = and
        // BETWEEN to match.
        string strDate = dtDate.ToString("yyyy-MM-dd");
        return Convert.ToInt32(DataAccess.ExecuteScalar("SELECT (SELECT COUNT(*) FROM Holidays WHERE CompanyId = ? AND HolidayDate = ?) + " +
            "(SELECT COUNT(*) FROM LeaveApplications l JOIN Employees e ON e.EmpAutoID = l.EmpAutoID WHERE e.Employee_Code = ? AND ? BETWEEN l.FromDate AND l.ToDate)",
            intCompanyId, strDate, strEmployeeCode, strDate)) > 0;
    }

    public int GetYearSettingsIdForDate(DateTime dtDate)
    {
        // When no year setting covers the date, the scalar is null and Convert.ToInt32 turns it
        // into 0.
        return Convert.ToInt32(DataAccess.ExecuteScalar("SELECT YearSettingsId FROM YearSettings WHERE ? BETWEEN FromDate AND ToDate", dtDate.ToString("yyyy-MM-dd")));
    }

    public int GetWFHClubbedCount(int intEmpAutoId, int intYearSettingsId)
    {
        return Convert.ToInt32(DataAccess.ExecuteScalar("SELECT COUNT(*) FROM WFHDates d JOIN WFHRequests r ON r.WFH_ID = d.WFH_ID " +
            "WHERE r.EmpAutoID = ? AND d.YearSettingsId = ? AND d.Classification = 'Clubbed'", intEmpAutoId, intYearSettingsId));
    }

    public int GetWFHClubbedDayLimit(int intCompanyId)
    {
        return Convert.ToInt32(DataAccess.ExecuteScalar("SELECT WFHClubbedDayLimit FROM Company WHERE CompanyId = ?", intCompanyId));
    }

    // Stores the request for the dates the employee has no WFH on yet; strRemarks comes with its quotes doubled.
    public int SubmitWFHEntry(string strEmployeeCode, int intEmpAutoId, List<KeyValuePair<DateTime, string>> dateSessions, string strReason,
                              string strRemarks, string strStatus, int intCompanyId, ref bool isSplit, ref int existingWFHId)
    {
        List<KeyValuePair<DateTime, string>> newDateSessions = new List<KeyValuePair<DateTime, string>>();
        // A date found under any existing request of the employee is dropped and its WFH_ID kept;
        // if several dates are found, the last one's id is the one kept.
        foreach (KeyValuePair<DateTime, string> dateSession in dateSessions)
        {
            object objExistingId = DataAccess.ExecuteScalar("SELECT d.WFH_ID FROM WFHDates d JOIN WFHRequests r ON r.WFH_ID = d.WFH_ID WHERE r.EmpAutoID = ? AND d.WFHDate = ?",
                                                            intEmpAutoId, dateSession.Key.ToString("yyyy-MM-dd"));
            if (objExistingId == null)
                newDateSessions.Add(dateSession);
            else
                existingWFHId = Convert.ToInt32(objExistingId);
        }
        // If every date already exists, nothing is inserted, the existing id is returned and
        // isSplit is left unchanged.
        if (newDateSessions.Count == 0)
            return existingWFHId;
        // True when a date was already stored, or when the caller passed in a positive
        // existingWFHId.
        isSplit = existingWFHId > 0;

        // last_insert_rowid in the same command returns the new WFH_ID.
        int intWFHId = Convert.ToInt32(DataAccess.ExecuteScalar("INSERT INTO WFHRequests (EmpAutoID, Reason, Remarks, Status, CompanyId) VALUES (?, ?, '" + strRemarks +
                                                                "', ?, ?); SELECT last_insert_rowid()", intEmpAutoId, strReason, strStatus, intCompanyId));
        foreach (KeyValuePair<DateTime, string> dateSession in newDateSessions)
        {
            // Values follow the table's column order: new id, date text, session, classification,
            // year setting.
            DataAccess.ExecuteScalar("INSERT INTO WFHDates VALUES (?, ?, ?, ?, ?)", intWFHId, dateSession.Key.ToString("yyyy-MM-dd"), dateSession.Value,
                                     ClassifyClubbing(dateSession.Key, dateSession.Value, strEmployeeCode, intCompanyId), GetYearSettingsIdForDate(dateSession.Key));
        }
        return intWFHId;
    }

    public DataSet SelectWFHRequests()
    {
        // Gives one row per request, newest first, with its dates and sessions joined by commas;
        // the inner join drops requests that have no date rows.
        return DataAccess.GetDataSet("SELECT r.WFH_ID, e.Employee_Code, e.Employee_FirstName || ' ' || e.Employee_LastName AS Employee, " +
            "group_concat(d.WFHDate || ' ' || d.Session, ', ') AS Dates, r.Reason, r.Remarks, r.Status FROM WFHRequests r " +
            "JOIN Employees e ON e.EmpAutoID = r.EmpAutoID JOIN WFHDates d ON d.WFH_ID = r.WFH_ID GROUP BY r.WFH_ID ORDER BY r.WFH_ID DESC");
    }
}
