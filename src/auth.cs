using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace GUI_lesson
{
    class Auth
    {
        /// <summary>
        /// Every element in data.xml is scanned. Any element whose name matches and that carries a
        /// salt is checked.
        /// </summary>
        public static bool Login(string username, string password)
        {

            // allows us to read from our xml object
            XmlReader reader = XmlReader.Create("data.xml");

            // declaring our default state
            bool found = false;

            // read the file and check for our account
            while(reader.Read())
            {
                // let us know if we found it!
                if(reader.GetAttribute("name") == username && reader.GetAttribute("salt") != null)
                {
                    // The hash is recomputed with the stored salt, and the Base64 strings are
                    // compared.
                    if (reader.GetAttribute("pass") == HashPassword(password, Convert.FromBase64String(reader.GetAttribute("salt"))))
                    {
                        found = true;
                    }
                }
            }

            reader.Close();

            return found;
        }

        // will return true if the username is available and false if its already used.
        public static bool Register(string username, string password)
        {
            XDocument xDocument = XDocument.Load("data.xml");
            IEnumerable<XElement> nodes = from c in xDocument.Elements("users").Elements("user")
                                          select c;

            var Availability = true;
            
            foreach (var node in nodes)
            {
                // check all elements, 
                if (node.Attribute("name").Value == username)
                {
                    Availability = false;
                }
            }

            // update the name and password and save it to the same file, overwriting
            if (Availability == true)
            {
                // 16 fresh bytes per user from the cryptographic generator, stored as 24 Base64
                // characters.
                byte[] salt = new byte[16];
                using (var random = RandomNumberGenerator.Create())
                {
                    random.GetBytes(salt);
                }
                XElement xElement = new XElement("user");
                xElement.Add(new XAttribute("name", username));
                xElement.Add(new XAttribute("pass", HashPassword(password, salt)));
                xElement.Add(new XAttribute("salt", Convert.ToBase64String(salt)));
                // setScore writes to this attribute, so every registered user has one.
                xElement.Add(new XAttribute("score", "0"));
                xDocument.Element("users").Add(xElement);
            }
            // The file is saved even when the name was taken and nothing changed.
            xDocument.Save("data.xml");

            return Availability;
        }

        // the password is kept only as a salted PBKDF2 hash, never as plain text
        static string HashPassword(string password, byte[] salt)
        {
            // PBKDF2 with SHA-256 and 100000 iterations gives 32 bytes, which become 44 Base64
            // characters. Login must use these same settings or stored passwords will stop
            // matching.
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, 100000, HashAlgorithmName.SHA256))
            {
                return Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }
    } 
}
