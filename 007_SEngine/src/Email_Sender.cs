using Android.App;
using Android.Content;

namespace SEngine
{
    /// <summary>
    /// Opens the device's e-mail app with the message filled in; the player sends it from there.
    /// </summary>
    public static class Email_Sender
    {
        public static void SendEmail(string subject, string body, string address, Activity activity)
        {
            Intent email = new Intent(Intent.ActionSend);
            email.PutExtra(Intent.ExtraEmail, new string[] { address });
            email.PutExtra(Intent.ExtraSubject, subject);
            email.PutExtra(Intent.ExtraText, body);
            email.SetType("message/rfc822");
            activity.StartActivity(email);
        }
    }
}
