/*
 * SendEmail writes one fixed line to the console whenever it is called.
 */
using System;

namespace BrasaVel
{
    public class Email
    {
        public Email() {
        }

        public static void SendEmail(String Heading, String TextBody, String EmailAddress) {
            Console.WriteLine("EMAIL POP UP!");
        }
    }
}
