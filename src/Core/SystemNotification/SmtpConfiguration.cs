namespace BrariVan.Core.SystemNotification
{
    /// <summary>
    /// The outgoing mail settings of the system notifications. The notification service is not
    /// part of this component; the mail monitor's SMTP settings are kept by the Pop3 e-mail
    /// configuration.
    /// </summary>
    public class SmtpConfiguration
    {
    }
}
