using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace GUI_lesson
{
    class Auth
    {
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
                if(reader.GetAttribute("name") == username)
                {
                    if (reader.GetAttribute("pass") == password)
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
                XElement xElement = new XElement("user");
                xElement.Add(new XAttribute("name", username));
                xElement.Add(new XAttribute("pass", password));
                xElement.Add(new XAttribute("score", "0"));
                xDocument.Element("users").Add(xElement);
            }
            xDocument.Save("data.xml");

            return Availability;
        }
    } 
}
