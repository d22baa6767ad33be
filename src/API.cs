using System;
using System.Linq;

namespace PKIWeb
{
    public class API
    {
        private const string CE_PaddingMethod = "2";
        private const string SA_SaltLength = "2";
        private const string FC_ServerSessionKey = "1";
        private const string RF_ReturnMethod = "0";
        private const string RG_HashAlgorithm = "1";
        private const string SuccessCode = "89";
        /// <summary>
        /// Gets a device certificate signed from a CSR, returning the matching certificate bytes in
        /// deviceCert and every certificate name and value from the reply in certlist and
        /// certvalue.
        /// </summary>
        public static RETURN_CODE pki_SignCert(byte[] deviceCSR, string serialnum, ref byte[] deviceCert, ref string[] certlist, ref string[] certvalue, ref string response)
        {
            RETURN_CODE rc = RETURN_CODE.RETURN_CODE_DO_SUCCESS;
            try
            {

                // An empty CSR fails without contacting the service and leaves response unchanged.
                // A null CSR throws here and is reported through the catch block instead.
                if (deviceCSR.Length == 0)
                {
                    rc = RETURN_CODE.RETURN_CODE_FAILED;
                }
                else
                {
                    // Convert the request to a hex string and update the command content.
                    string xmlstring = "";
                    // Built from the process identity, so domain DEV and user builder give
                    // "DEV\builder".
                    string clientID = Environment.UserDomainName + "\\" + Environment.UserName;
                    string commandContent = Common.getHexStringFromBytes(deviceCSR);
                    PKIService.CertService svr = new PKIService.CertService();
                    // Setup credential header
                    PKIService.SecuredWebServiceHeader ClientCredentialHeader = new PKIService.SecuredWebServiceHeader();
                    ClientCredentialHeader.Username = clientID;
                    ClientCredentialHeader.Password = "";
                    // The same serial number fills both the device and certificate serial fields
                    // of the header.
                    ClientCredentialHeader.DeviceSerialNumber = serialnum;
                    ClientCredentialHeader.CertSerialNumber = serialnum;
                    ClientCredentialHeader.ProductName = "UNKNOWN";
                    // The header travels with the next service call, so it has to be assigned
                    // before Signing is invoked.
                    svr.SecuredWebServiceHeaderValue = ClientCredentialHeader;
                    // Set the XML returns
                    certlist = new string[10];
                    // Set the payload signature output.
                    string[] signature = new string[10];
                    // Network or service exceptions thrown by this call land in the catch block
                    // below.
                    xmlstring = svr.Signing(commandContent);
                    // Parse the return string.
                    XMLParser xmlps = new XMLParser();
                    // Handle failure condition.
                    if (xmlstring.Contains("errorlist"))
                    {
                        // The raw reply is handed back only on failure; on success response keeps
                        // the value the caller passed in.
                        response = xmlstring;
                        rc = RETURN_CODE.RETURN_CODE_FAILED;
                    }
                    else
                    {
                        // Resize the return to fit all the certificates
                        Array.Resize(ref certlist, 10);
                        Array.Resize(ref signature, 10);
                        // Get device certificate
                        string rcname = "";
                        // Parse the return XML
                        bool bret = xmlps.ParseXMLString(xmlstring, "certificate", ref certlist, ref certvalue);
                        // When the reply has no certificate elements, rc stays at success and
                        // deviceCert is left as passed in.
                        if (bret == true)
                        {
                            // Return the correct device certificate
                            for (int ii = 0; ii < certlist.Length; ii++)
                            {
                                rcname = certlist[ii];
                                // The comparison is exact and case-sensitive against the trimmed
                                // name from the XML, and the first match wins.
                                if (rcname == serialnum)
                                {
                                    // The certificate's text value is converted back to bytes by
                                    // Common.getByteArray.
                                    deviceCert = Common.getByteArray(certvalue[ii]);
                                    break;
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Every exception, including those from parsing and byte conversion, ends here as
                // a failure with its message in response.
                response = "Error: " + ex.Message;
                rc = RETURN_CODE.RETURN_CODE_FAILED;
            }
            return rc;
        }

        /// <summary>
        /// Requests a signature for a manufacturing command by sending nounce, serial, command,
        /// subcommand and optional data to MFGCommandSigning. The command byte must match 0x91 or
        /// the call fails before contacting the service.
        /// </summary>
        public static RETURN_CODE pki_SignMFGCommand(byte[] nouncebyte, byte[] commandbyte, byte[] subcommandbyte, string serialnum, byte[] commandData, ref string response)
        {
            RETURN_CODE rc = RETURN_CODE.RETURN_CODE_DO_SUCCESS;
            try
            {
                string nounce = "";
                byte[] commandValue = new byte[1];
                commandValue[0] = 0x91;
                string commandname = Common.getHexStringFromBytes(commandbyte);
                // The check compares hex strings, so a commandbyte array of more than one byte,
                // even one starting with 0x91, never matches the single-byte value.
                if (Common.getHexStringFromBytes(commandbyte) != Common.getHexStringFromBytes(commandValue))
                {
                    response = "Invalid MFG Command." + commandname;
                    return RETURN_CODE.RETURN_CODE_FAILED;
                }
                // authdata is command hex followed by subcommand hex; it later prefixes the nounce
                // in EchoMsg.
                string authdata = commandname + Common.getHexStringFromBytes(subcommandbyte).ToUpper();

                nounce = Common.getHexStringFromBytes(nouncebyte).ToUpper();

                // The serial number is sent as its ASCII hex form inside the signed payload.
                string snHex = StringHelper.ASCIItoHex(serialnum);

                // The payload order is nounce, serial hex, command, subcommand; command data, when
                // present, is appended at the end.
                commandname = nounce + snHex + Common.getHexStringFromBytes(commandbyte) + Common.getHexStringFromBytes(subcommandbyte);

                // Null and empty commandData both leave the payload without a data part.
                if (commandData != null)
                {
                    if (commandData.Length != 0)
                    {
                        string commandDataHex = Common.getHexStringFromBytes(commandData).ToUpper();
                        commandname = nounce + snHex + Common.getHexStringFromBytes(commandbyte) + Common.getHexStringFromBytes(subcommandbyte) + commandDataHex;
                    }
                }
                PKIService.CertService svr = new PKIService.CertService();
                PKIService.SecuredWebServiceHeader certHeader = new PKIService.SecuredWebServiceHeader();
                certHeader.Username = Environment.UserDomainName + "\\" + Environment.UserName;
                certHeader.Password = "";
                certHeader.DeviceSerialNumber = serialnum;
                certHeader.AuthenticatedToken = Environment.UserDomainName + "\\" + Environment.UserName;
                // EchoMsg carries command, subcommand and nounce hex in that order, separate from
                // the payload in DataContent.
                certHeader.EchoMsg = authdata + nounce;
                // The whole payload is uppercased before it is sent.
                certHeader.DataContent = commandname.ToUpper();

                svr.SecuredWebServiceHeaderValue = certHeader;
                string strReturn = svr.MFGCommandSigning();
                // The reply is returned whether or not it reports an error.
                response = strReturn;

                // Failure is detected by a plain substring test, so any reply that contains
                // "errorlist" is treated as failed.
                if (strReturn.Contains("errorlist"))
                {
                    rc = RETURN_CODE.RETURN_CODE_FAILED;
                }


            }
            catch (Exception ex)
            {
                response = "Error: " + ex.Message;
                rc = RETURN_CODE.RETURN_CODE_FAILED;
            }
            return rc;
        }

        /// <summary>
        /// Same as pki_SignMFGCommand, but a timestamp replaces the nounce and the payload leaves
        /// out the serial number.
        /// </summary>
        public static RETURN_CODE pki_SignMFGCommandTimeStamp(byte[] timestampbyte, byte[] commandbyte, byte[] subcommandbyte, string serialnum, byte[] commandData, ref string response)
        {
            RETURN_CODE rc = RETURN_CODE.RETURN_CODE_DO_SUCCESS;
            try
            {
                string nounce = "";
                byte[] commandValue = new byte[1];
                commandValue[0] = 0x91;
                string commandname = Common.getHexStringFromBytes(commandbyte);
                if (Common.getHexStringFromBytes(commandbyte) != Common.getHexStringFromBytes(commandValue))
                {
                    response = "Invalid MFG Command." + commandname;
                    return RETURN_CODE.RETURN_CODE_FAILED;
                }
                string authdata = commandname + Common.getHexStringFromBytes(subcommandbyte).ToUpper();

                nounce = Common.getHexStringFromBytes(timestampbyte).ToUpper();

                // The payload order here is command, subcommand, timestamp, then optional data,
                // unlike the nounce-first layout of pki_SignMFGCommand.
                commandname = Common.getHexStringFromBytes(commandbyte) + Common.getHexStringFromBytes(subcommandbyte) + nounce;

                if (commandData != null)
                {
                    if (commandData.Length != 0)
                    {
                        string commandDataHex = Common.getHexStringFromBytes(commandData).ToUpper();
                        commandname = Common.getHexStringFromBytes(commandbyte) + Common.getHexStringFromBytes(subcommandbyte) + nounce + commandDataHex;
                    }
                }

                PKIService.CertService svr = new PKIService.CertService();
                PKIService.SecuredWebServiceHeader certHeader = new PKIService.SecuredWebServiceHeader();
                certHeader.Username = Environment.UserDomainName + "\\" + Environment.UserName;
                certHeader.Password = "";
                certHeader.DeviceSerialNumber = serialnum;
                certHeader.AuthenticatedToken = Environment.UserDomainName + "\\" + Environment.UserName;
                // EchoMsg is command and subcommand hex followed by the timestamp hex.
                certHeader.EchoMsg = authdata + nounce;
                certHeader.DataContent = commandname.ToUpper();

                svr.SecuredWebServiceHeaderValue = certHeader;
                string strReturn = svr.MFGCommandSigning();
                response = strReturn;

                if (strReturn.Contains("errorlist"))
                {
                    rc = RETURN_CODE.RETURN_CODE_FAILED;
                }


            }
            catch (Exception ex)
            {
                response = "Error: " + ex.Message;
                rc = RETURN_CODE.RETURN_CODE_FAILED;
            }
            return rc;
        }


        /// <summary>
        /// Sends command data that the caller has already assembled to MFGCommandSigning, with no
        /// command byte check and no layout built here.
        /// </summary>
        public static RETURN_CODE pki_SignMFGCommand_NGA(string serialnum, byte[] commandData, ref string response)
        {
            RETURN_CODE rc = RETURN_CODE.RETURN_CODE_DO_SUCCESS;
            try
            {

                string snHex = StringHelper.ASCIItoHex(serialnum);

                string commandHex = Common.getHexStringFromBytes(commandData);

                PKIService.CertService svr = new PKIService.CertService();

                // Setup credential header
                PKIService.SecuredWebServiceHeader certHeader = new PKIService.SecuredWebServiceHeader();

                certHeader.Username = Environment.UserDomainName + "\\" + Environment.UserName;
                certHeader.Password = "";
                certHeader.DeviceSerialNumber = serialnum;
                certHeader.AuthenticatedToken = Environment.UserDomainName + "\\" + Environment.UserName;
                // EchoMsg carries the serial number exactly as given, not its hex form.
                certHeader.EchoMsg = serialnum;
                // DataContent is just the command data in uppercase hex. A null commandData fails
                // through the catch block.
                certHeader.DataContent = commandHex.ToUpper();

                svr.SecuredWebServiceHeaderValue = certHeader;
                string strReturn = svr.MFGCommandSigning();
                response = strReturn;

                if (strReturn.Contains("errorlist"))
                {
                    rc = RETURN_CODE.RETURN_CODE_FAILED;
                }

            }
            catch (Exception ex)
            {
                response = "Error: " + ex.Message;
                rc = RETURN_CODE.RETURN_CODE_FAILED;
            }
            return rc;
        }

        /// <summary>
        /// Builds a secure message payload the same way as pki_SignMFGCommand, but accepts only
        /// command byte 0x93 and calls MSGSigning.
        /// </summary>
        public static RETURN_CODE pki_SignSecureMSG(byte[] nouncebyte, byte[] commandbyte, byte[] subcommandbyte, string serialnum, byte[] commandData, ref string response)
        {
            RETURN_CODE rc = RETURN_CODE.RETURN_CODE_DO_SUCCESS;
            try
            {
                string nounce = "";
                byte[] commandValue = new byte[1];
                commandValue[0] = 0x93;
                string commandname = Common.getHexStringFromBytes(commandbyte);
                // Like the MFG check, this is a hex-string comparison against a single byte, so
                // only a one-byte commandbyte can pass.
                if (Common.getHexStringFromBytes(commandbyte) != Common.getHexStringFromBytes(commandValue))
                {
                    response = "Invalid Secure MSG Command." + commandname;
                    return RETURN_CODE.RETURN_CODE_FAILED;
                }
                nounce = Common.getHexStringFromBytes(nouncebyte).ToUpper();
                string snHex = StringHelper.ASCIItoHex(serialnum);
                // Payload layout is nounce, serial hex, command, subcommand, with command data
                // appended only when it is non-empty.
                commandname = nounce + snHex + Common.getHexStringFromBytes(commandbyte) + Common.getHexStringFromBytes(subcommandbyte);

                if (commandData != null)
                {
                    if (commandData.Length != 0)
                    {
                        string commandDataHex = Common.getHexStringFromBytes(commandData).ToUpper();
                        commandname = nounce + snHex + Common.getHexStringFromBytes(commandbyte) + Common.getHexStringFromBytes(subcommandbyte) + commandDataHex;
                    }
                }
                PKIService.CertService svr = new PKIService.CertService();
                PKIService.SecuredWebServiceHeader certHeader = new PKIService.SecuredWebServiceHeader();
                certHeader.Username = Environment.UserDomainName + "\\" + Environment.UserName;
                certHeader.Password = "";
                certHeader.DeviceSerialNumber = serialnum;
                certHeader.AuthenticatedToken = Environment.UserDomainName + "\\" + Environment.UserName;
                // Unlike the MFG variants, EchoMsg holds only the nounce.
                certHeader.EchoMsg = nounce;
                certHeader.DataContent = commandname.ToUpper();

                svr.SecuredWebServiceHeaderValue = certHeader;
                // MSGSigning reads its input from the header assigned just above.
                string strReturn = svr.MSGSigning();
                response = strReturn;

                if (strReturn.Contains("errorlist"))
                {
                    rc = RETURN_CODE.RETURN_CODE_FAILED;
                }
            }
            catch (Exception ex)
            {
                response = "Error: " + ex.Message;
                rc = RETURN_CODE.RETURN_CODE_FAILED;
            }
            return rc;
        }

        /// <summary>
        /// Sends raw command data to MSGSigning with no serial number tied to any device.
        /// </summary>
        public static RETURN_CODE pki_SecureMSG(byte[] commandData, ref string response)
        {
            RETURN_CODE rc = RETURN_CODE.RETURN_CODE_DO_SUCCESS;
            try
            {
                // Empty data fails without a service call and leaves response unchanged. Null data
                // throws and is caught below.
                if (commandData.Length == 0)
                {
                    rc = RETURN_CODE.RETURN_CODE_FAILED;
                }
                else
                {
                    string commandname = Common.getHexStringFromBytes(commandData);
                    string clientID = Environment.UserDomainName + "\\" + Environment.UserName;

                    PKIService.CertService svr = new PKIService.CertService();
                    PKIService.SecuredWebServiceHeader certHeader = new PKIService.SecuredWebServiceHeader();
                    certHeader.Username = Environment.UserDomainName + "\\" + Environment.UserName;
                    certHeader.Password = "";
                    // The device serial field is set to the fixed string "0".
                    certHeader.DeviceSerialNumber = "0";
                    certHeader.AuthenticatedToken = clientID;
                    certHeader.EchoMsg = clientID;
                    certHeader.DataContent = commandname.ToUpper();

                    svr.SecuredWebServiceHeaderValue = certHeader;
                    string strReturn = svr.MSGSigning();
                    response = strReturn;

                    if (strReturn.Contains("errorlist"))
                    {
                        rc = RETURN_CODE.RETURN_CODE_FAILED;
                    }
                }

            }
            catch (Exception ex)
            {
                response = "Error: " + ex.Message;
                rc = RETURN_CODE.RETURN_CODE_FAILED;
            }
            return rc;
        }

        /// <summary>
        /// Sends caller-built data to MSGSigning for a given serial number, with no command byte
        /// check.
        /// </summary>
        public static RETURN_CODE pki_SignSecureMSG_NGA(string serialnum, byte[] commandData, ref string response)
        {
            RETURN_CODE rc = RETURN_CODE.RETURN_CODE_DO_SUCCESS;
            try
            {
                string commandHex = Common.getHexStringFromBytes(commandData).ToUpper();
                string snHex = StringHelper.ASCIItoHex(serialnum);
                PKIService.CertService svr = new PKIService.CertService();

                // Setup credential header
                PKIService.SecuredWebServiceHeader certHeader = new PKIService.SecuredWebServiceHeader();

                certHeader.Username = Environment.UserDomainName + "\\" + Environment.UserName;
                certHeader.Password = "";
                certHeader.DeviceSerialNumber = serialnum;
                certHeader.AuthenticatedToken = Environment.UserDomainName + "\\" + Environment.UserName;
                // EchoMsg carries the ASCII hex form of the serial number, unlike
                // pki_SignMFGCommand_NGA, which sends it unchanged.
                certHeader.EchoMsg = snHex;
                certHeader.DataContent = commandHex.ToUpper();

                svr.SecuredWebServiceHeaderValue = certHeader;
                string strReturn = svr.MSGSigning();
                response = strReturn;

                if (strReturn.Contains("errorlist"))
                {
                    rc = RETURN_CODE.RETURN_CODE_FAILED;
                }
            }
            catch (Exception ex)
            {
                response = "Error: " + ex.Message;
                rc = RETURN_CODE.RETURN_CODE_FAILED;
            }
            return rc;
        }

    }
}
