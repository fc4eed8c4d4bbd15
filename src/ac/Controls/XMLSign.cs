/*
 * Signs XML files with an enveloped XML-DSIG signature and checks such signatures, using an RSA
 * key pair kept in a named CSP key container. Signing a file first strips matching "#x" hex
 * sequences from the text, then loads it with whitespace preserved, signs it and saves it back in
 * place. Verifying a file first runs a once-per-run reflection step that adjusts CryptoConfig's
 * default OID table, then loads the text and checks that it has exactly one Signature element. The
 * static SignActive switch turns both file-level operations into no-ops that report success.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace ac.Controls
{
    /// <summary>
    /// Provides helper methods for sigining and validating XML documents 
    /// for use in firmware update XML file signing
    /// </summary>
    public class XMLSign
    {
        /// <summary>
        /// Set once SetupSignedXMLUser finishes without an exception, so later calls skip the
        /// reflection work; if the step throws, this stays false and the next call tries again.
        /// </summary>
        private static bool setupSignedXMLUsercompleted = false;
        /// <summary>
        /// When false, SignXml(string) and VerifyXML return true without reading or changing the
        /// file.
        /// </summary>
        public static bool SignActive = true;
        /// <summary>
        /// Sign the XML file.
        /// </summary>
        /// <param name="sFileName">Name of the XML file to sign.</param>
        /// <returns>True if the file was successfully signed, 
        /// otherwise, signing has failed.</returns>
        public static bool SignXml(string sFileName)
        {
            //***********************************************
            if (!SignActive)
                return true;

            //***********************************************
            try
            {
                // Signing and verifying both open the same named key container, so a file verifies
                // only against the key pair that signed it; if the container does not exist, the
                // provider creates a new key pair in it.
                CspParameters cspParams =
                 new CspParameters();
                cspParams.KeyContainerName = "XML_DSIG_RSA_KEY";
                RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(cspParams);

                // This runs before the load, so the XmlDocument parses the text that has already
                // been stripped; the file on disk is rewritten only if something was removed.
                StripIllegalXMLChars(sFileName, "1.0");
                
                XmlDocument doc = new XmlDocument();
                // With no resolver, external entities and DTDs are never fetched while loading.
                doc.XmlResolver = null;
                // Whitespace is kept so the saved file matches the bytes that were digested;
                // dropping it would change the content covered by the signature.
                doc.PreserveWhitespace = true;
                doc.Load(sFileName);
                SignXml(doc, rsaKey);

                // Processes pending window messages and yields briefly before the signed document
                // overwrites the source file.
                Application.DoEvents();
                Thread.Sleep(1);

                doc.Save(sFileName);
                
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in key setup, stripping, loading, signing or saving is logged
                // against the file name and reported as false, so the caller never sees the
                // exception.
                raltaRix.Logger.Log(ex, sFileName, "SignXML");
                return false;
            }
            //*************************************
        }
        /// <summary>
        /// before signing the file, remove characters that are illegal 
        /// for the given XML version; if any were found 
        /// re write file as utf8
        /// </summary>
        /// <param name="filePath">file name to re-write (sign xml file)</param>
        /// <param name="XMLVersion">only handles 1.0 or 1.1 types</param>
        private static void StripIllegalXMLChars(string filePath, string XMLVersion)
        {
            // Read the contents of the XML file into a string, using UTF8 encoding. 
            string xmlString = File.ReadAllText(filePath, Encoding.UTF8);

            //Setup regular expression string to find any illegal characters  
            string illegalCharRxSearchPattern = string.Empty;
            // Any version string other than "1.0" or "1.1" throws, which SignXml(string) catches
            // and reports as a failed signing.
            switch (XMLVersion)
            {
                // The pattern matches the literal text "#x" followed by one of the listed hex
                // forms, case-insensitively, so for example "#x7F" or "#xfffe" in the text would
                // match.
                case "1.0":
                    // Define regular expression based on the specification from 
                    // http://www.w3.org/TR/xml/#charsets 
                    illegalCharRxSearchPattern = @"#x((10?|[2-F])FFF[EF]|FDD[0-9A-F]|7F|8[0-46-9A-F]|9[0-9A-F])";
                    break;
                // The 1.1 pattern adds alternatives for one- and two-digit forms beginning with 0
                // through 8, B, C, E, F, or 1 and 9.
                case "1.1":
                    // Define regular expression based on the specification from 
                    // http://www.w3.org/TR/xml11/#charsets 
                    illegalCharRxSearchPattern = @"#x((10?|[2-F])FFF[EF]|FDD[0-9A-F]|[19][0-9A-F]|7F|8[0-46-9A-F]|0?[1-8BCEF])";
                    break;
                default:
                    throw new Exception("Error: Invalid XML Version!");
            }

            //Use Regex comparison to find any matches
            Regex regxFindIllegalChars = new Regex(illegalCharRxSearchPattern, RegexOptions.IgnoreCase);
            // True means nothing matched; the file is rewritten only when this is false.
            bool returnValue = !regxFindIllegalChars.IsMatch(xmlString);

            //If illegal chars are found, remove them and re-write with UTF8 encoding
            if (!returnValue)
            {
                //Replace illegal chars with empty space and write the string back to the XML file. 
                xmlString = regxFindIllegalChars.Replace(xmlString, string.Empty);
                // The rewrite always uses UTF-8 whatever the original encoding was.
                File.WriteAllText(filePath, xmlString, Encoding.UTF8);

            }

            xmlString = string.Empty;
        }//**** private static void StripIllegalXMLChars(string filePath, string XMLVersion) ****
        /// <summary>
        /// Sign an XML file and embed the signature in 
        /// the original document.
        /// </summary>
        /// <param name="xmlDoc">XmlDocument containing information about the file that is being signed.</param>
        /// <param name="Key">RSA key containing the Private key to be used to sign the file.</param>
        public static void SignXml(XmlDocument xmlDoc, RSA Key)
        {
            //*************************************************************
            // Check arguments.
            if (xmlDoc == null)
                throw new ArgumentException("xmlDoc");

            // Both checks throw ArgumentException with the parameter name as its message.
            if (Key == null)
                throw new ArgumentException("Key");
            //*************************************************************

            // Create a SignedXml object, with XmlDocument passed to object
            SignedXml signedXml = new SignedXml(xmlDoc);

            // Add the key to the SignedXml document. 
            signedXml.SigningKey = Key;

            // Create a reference to be signed.
            Reference reference = new Reference();
            // An empty URI makes the reference cover the whole document.
            reference.Uri = "";

            // Add an enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            // The signature is appended inside the signed document, so the enveloped transform is
            // needed to leave it out of the digest; without it, the digest would include the
            // signature element and verification would fail.
            reference.AddTransform(env);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Append the element to the XML document.
            xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
        }//**** public static void SignXml(XmlDocument xmlDoc, RSA Key) ****

        /// <summary>
        /// Determine if a signed XML file is valid.
        /// </summary>
        /// <param name="sFileName">Name of the XML file to validate.</param>
        /// <returns>True if the signature verifies correctly, 
        /// otherwise, verification has failed.</returns>
        public static bool VerifyXML(string sFileName)
        {
            // With signing turned off, every file counts as verified.
            if (!SignActive)
                return true;

            // Runs before any key or signature work so the OID table change is already in place
            // when CheckSignature runs.
            SetupSignedXMLUser();

            //******************************************************
            bool isVerified = false;
            try
            {
                // The file is read as a string with the default encoding detection and then parsed
                // through LoadXml.
                string filetext = System.IO.File.ReadAllText(sFileName);
            
                CspParameters cspParams =
                 new CspParameters();
                cspParams.KeyContainerName = "XML_DSIG_RSA_KEY";
                RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(cspParams);

                // Create a new XML document.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                // Load the XML text read from the passed file.
                doc.PreserveWhitespace = true;
                // Whitespace is preserved as it was during signing; otherwise the digest
                // recomputed over the content would differ.
                doc.LoadXml(filetext);

                // Verify the signature of the signed XML.
                isVerified = VerifyXml(doc, rsaKey);

                // Any exception in reading, parsing or checking is logged and leaves isVerified
                // false.
                doc = null;

            }
            catch (Exception ex)
            {
                // The log entry has an empty file name, so it does not say which file failed.
                raltaRix.Logger.Log(ex, "", "SignXML");
            }

            return isVerified;
             //******************************************************
        }//**** public static bool VerifyXML(string sFileName) ****
        /// <summary>
        /// Verify the signature of an XML file against an asymetric 
        /// algorithm and return the result.
        /// </summary>
        /// <param name="Doc">The XML document that is validated</param>
        /// <param name="Key">Key contains the public key used during 
        /// signing of the file.  Validation ensures that this is the proper
        /// signature for the file.</param>
        /// <returns>True if Verified, false if the verification failed.</returns>
        public static Boolean VerifyXml(XmlDocument Doc, RSA Key)
        {
            //**********************************************
            // Check arguments.
            if (Doc == null)
                return false;

            // A null document or key returns false here instead of throwing, unlike the signing
            // overload.
            if (Key == null)
                return false;
            //**********************************************
            // Create a new SignedXml object and pass it
            // the XML document class.
            SignedXml signedXml = new SignedXml(Doc);

            // Find the "Signature" node and create a new
            // XmlNodeList object.
            XmlNodeList nodeList = Doc.GetElementsByTagName("Signature");

            //*****************************
            // Return false if no signature was found.
            if (nodeList.Count <= 0)
                return false;

            //*****************************
            // Only one signature is supported for
            // the entire XML document.  Return false 
            // if more than one signature was found.
            if (nodeList.Count >= 2)
                return false;
            //*****************************
            // Load the first <signature> node.  
            signedXml.LoadXml((XmlElement)nodeList[0]);

            // Check the signature and return the result.
            return signedXml.CheckSignature(Key);
        }//**** public static Boolean VerifyXml(XmlDocument Doc, RSA Key) ****

        //****************************************************
        /// <summary>
        /// Adds each value of CryptoConfig's default OID table as a key of its own, once per run
        /// </summary>
        public static void SetupSignedXMLUser()
        {
            // A failure anywhere in the reflection steps, such as a missing member that leaves
            // prop or fieldInfo null, is caught and logged, and the done flag stays unset.
            try
            {
                if (!setupSignedXMLUsercompleted)
                {
                    // Reads CryptoConfig's non-public static members by name; which members exist
                    // depends on the runtime, and if either lookup fails the call ends in the
                    // catch block.
                    Type cryptoConfigType = typeof(System.Security.Cryptography.CryptoConfig);
                    System.Reflection.BindingFlags bindFlags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;

                    System.Reflection.PropertyInfo prop = cryptoConfigType.GetProperty("DefaultOidHT", bindFlags);
                    // Reading the property first is what fills the backing field read below; the
                    // field is read only after this.
                    prop.GetValue(null, null);
                    System.Reflection.FieldInfo fieldInfo = cryptoConfigType.GetField("defaultOidHT", bindFlags);
                    System.Collections.Hashtable obj = fieldInfo.GetValue(null) as System.Collections.Hashtable;
                    if (obj != null)
                    {
                        // Enumeration runs over a copy because adding entries to a Hashtable while
                        // enumerating it would throw.
                        System.Collections.Hashtable clone = new System.Collections.Hashtable(obj);

                        foreach (System.Collections.DictionaryEntry id in clone)
                        {
                            // Each value becomes a key that maps to itself, skipped when already
                            // present; for example an entry with value V adds the pair V to V, so
                            // lookups by V also succeed.
                            if (!obj.ContainsKey(id.Value))
                            {
                                obj.Add(id.Value, id.Value);
                            }
                        }
                    }
                }

                // The flag is also set when the field value is null or is not a Hashtable, so the
                // step is not tried again in that case.
                setupSignedXMLUsercompleted = true;
                
            }
            catch (Exception e)
            {

                raltaRix.Logger.Log(e, "", "SignXML");
            }

        }//**** public static void SetupSignedXMLUser() ****
        //****************************************************
    }
}
