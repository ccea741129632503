using System;
using System.Globalization;
using System.Net.Mail;
using System.Web;

public class cls_Common
{
    public void menu(string strMenuName, string strMenuId)
    {
        HttpContext.Current.Session["MenuName"] = strMenuName;
        HttpContext.Current.Session["MenuId"] = strMenuId;
    }

    // Reads the text in the user's date format into a form that Convert.ToDateTime reads in any culture.
    public string DateConvertion(string strDateFormat, string strDate)
    {
        // Text that doesn't fit the format throws FormatException, which BuildDateList turns into
        // null.
        return DateTime.ParseExact(strDate, strDateFormat, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
    }

    public void SendMail(MailMessage mail)
    {
        mail.IsBodyHtml = true;
        // SmtpClient with no arguments takes its host and port from configuration.
        new SmtpClient().Send(mail);
    }
}
