namespace SYRIVO.Sdk.CallFlowProvisioningCapability
{
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CallFlowProvisioningSoapBinding", Namespace="http://sdk.bt.com/2007/04/CallFlowProvisioning")]
    public class CallFlowProvisioningService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public CallFlowProvisioningService()
        {
            this.Url = SYRIVO.Sdk.Core.Configuration.resolveServiceEndpoint("CallFlowProvisioning");
        }
        public new System.String Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                base.Url = value;
            }
        }
        
        public new System.Boolean UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
            }
        }

        public event putFileCompletedEventHandler putFileCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/04/CallFlowProvisioning#putFile", RequestNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", ResponseNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public System.String putFile(System.String name, System.Byte[] fileContent, System.Boolean overwrite)
        {
            System.Object[] results = null;
            try
            {
                results = this.Invoke("putFile", new System.Object[] {
                            name,
                            fileContent,
                            overwrite});
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(e);
            }
            return ((System.String)(results[0]));
        }

        private System.Threading.SendOrPostCallback putFileOperationCompleted;
        private void OnputFileOperationCompleted(object arg)
        {
            if ((this.putFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.putFileCompleted(this, new putFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public void putFileAsync(System.String name, System.Byte[] fileContent, System.Boolean overwrite)
        {
            this.putFileAsync(name, fileContent, overwrite, null);
        }

        public void putFileAsync(System.String name, System.Byte[] fileContent, System.Boolean overwrite, object userState)
        {
            if ((this.putFileOperationCompleted == null))
            {
                this.putFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnputFileOperationCompleted);
            }
            this.InvokeAsync("putFile", new object[] {
                        name,
                        fileContent,
                        overwrite}, this.putFileOperationCompleted, userState);
        }

        public event listFilesCompletedEventHandler listFilesCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/04/CallFlowProvisioning#listFiles", RequestNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", ResponseNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("fileInfos")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("fileInfo", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<FileInfo> listFiles()
        {
            System.Object[] results = null;
            try
            {
                results = this.Invoke("listFiles", new System.Object[0]);
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(e);
            }
            return ((System.Collections.ObjectModel.Collection<FileInfo>)(results[0]));
        }

        private System.Threading.SendOrPostCallback listFilesOperationCompleted;
        private void OnlistFilesOperationCompleted(object arg)
        {
            if ((this.listFilesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listFilesCompleted(this, new listFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public void listFilesAsync()
        {
            this.listFilesAsync(null);
        }

        public void listFilesAsync(object userState)
        {
            if ((this.listFilesOperationCompleted == null))
            {
                this.listFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistFilesOperationCompleted);
            }
            this.InvokeAsync("listFiles", new object[0], this.listFilesOperationCompleted, userState);
        }

        public event deleteFileCompletedEventHandler deleteFileCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/04/CallFlowProvisioning#deleteFile", RequestNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", ResponseNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public System.String deleteFile(System.String name)
        {
            object[] results = null;
            try
            {
                results = this.Invoke("deleteFile", new object[] {
                        name});
            }
            catch (SoapException e)
            {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(e);
            }
            return ((System.String)(results[0]));
        }

        private System.Threading.SendOrPostCallback deleteFileOperationCompleted;
        private void OndeleteFileOperationCompleted(object arg)
        {
            if ((this.deleteFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteFileCompleted(this, new deleteFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public void deleteFileAsync(string name)
        {
            this.deleteFileAsync(name, null);
        }

        public void deleteFileAsync(string name, object userState)
        {
            if ((this.deleteFileOperationCompleted == null))
            {
                this.deleteFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteFileOperationCompleted);
            }
            this.InvokeAsync("deleteFile", new object[] {
                        name}, this.deleteFileOperationCompleted, userState);
        }

        public event generateSpeechCompletedEventHandler generateSpeechCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/04/CallFlowProvisioning#generateSpeech", RequestNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", ResponseNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public System.String generateSpeech(System.String name, System.String text, System.String voice, System.Boolean overwrite)
        {
            object[] results = null;
            try
            {
                results = this.Invoke("generateSpeech", new System.Object[] {
                            name,
                            text,
                            voice,
                            overwrite});
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(e);
            }
            return ((System.String)(results[0]));
        }

        private System.Threading.SendOrPostCallback generateSpeechOperationCompleted;
        private void OngenerateSpeechOperationCompleted(object arg)
        {
            if ((this.generateSpeechCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.generateSpeechCompleted(this, new generateSpeechCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public void generateSpeechAsync(string name, string text, string voice, bool overwrite)
        {
            this.generateSpeechAsync(name, text, voice, overwrite, null);
        }

        public void generateSpeechAsync(string name, string text, string voice, bool overwrite, object userState)
        {
            if ((this.generateSpeechOperationCompleted == null))
            {
                this.generateSpeechOperationCompleted = new System.Threading.SendOrPostCallback(this.OngenerateSpeechOperationCompleted);
            }
            this.InvokeAsync("generateSpeech", new object[] {
                        name,
                        text,
                        voice,
                        overwrite}, this.generateSpeechOperationCompleted, userState);
        }

        public event getFileCompletedEventHandler getFileCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/04/CallFlowProvisioning#getFile", RequestNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", ResponseNamespace="http://sdk.bt.com/2007/04/CallFlowProvisioning", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("fileContent")]
        public System.Byte[] getFile(System.String name)
        {
            object[] results = null;
            try
            {
                results = this.Invoke("getFile", new System.Object[] {
                        name});
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(e);
            }
            return ((System.Byte[])(results[0]));
        }

        private System.Threading.SendOrPostCallback getFileOperationCompleted;
        private void OngetFileOperationCompleted(object arg)
        {
            if ((this.getFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFileCompleted(this, new getFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public void getFileAsync(string name)
        {
            this.getFileAsync(name, null);
        }

        public void getFileAsync(string name, object userState)
        {
            if ((this.getFileOperationCompleted == null))
            {
                this.getFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFileOperationCompleted);
            }
            this.InvokeAsync("getFile", new object[] {
                        name}, this.getFileOperationCompleted, userState);
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        public delegate void putFileCompletedEventHandler(object sender, putFileCompletedEventArgs e);
        public class putFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
        {
            private object[] results;

            internal putFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState)
            {
                this.results = results;
            }

            public string Result
            {
                get
                {
                    this.RaiseExceptionIfNecessary();
                    return ((string)(this.results[0]));
                }
            }
        }

        public delegate void listFilesCompletedEventHandler(object sender, listFilesCompletedEventArgs e);
        public class listFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
        {
            private object[] results;

            internal listFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState)
            {
                this.results = results;
            }

            public System.Collections.ObjectModel.Collection<SYRIVO.Sdk.CallFlowProvisioningCapability.FileInfo> Result
            {
                get
                {
                    this.RaiseExceptionIfNecessary();
                    return ((System.Collections.ObjectModel.Collection<SYRIVO.Sdk.CallFlowProvisioningCapability.FileInfo>)(this.results[0]));
                }
            }
        }

        public delegate void deleteFileCompletedEventHandler(object sender, deleteFileCompletedEventArgs e);
        public class deleteFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
        {
            private object[] results;

            internal deleteFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState)
            {
                this.results = results;
            }

            public string Result
            {
                get
                {
                    this.RaiseExceptionIfNecessary();
                    return ((string)(this.results[0]));
                }
            }
        }

        public delegate void generateSpeechCompletedEventHandler(object sender, generateSpeechCompletedEventArgs e);
        public class generateSpeechCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
        {
            private object[] results;

            internal generateSpeechCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState)
            {
                this.results = results;
            }

            public string Result
            {
                get
                {
                    this.RaiseExceptionIfNecessary();
                    return ((string)(this.results[0]));
                }
            }
        }

        public delegate void getFileCompletedEventHandler(object sender, getFileCompletedEventArgs e);
        public class getFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
        {
            private object[] results;

            internal getFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState)
            {
                this.results = results;
            }

            public byte[] Result
            {
                get
                {
                    this.RaiseExceptionIfNecessary();
                    return ((byte[])(this.results[0]));
                }
            }
        }
    }
    /// <summary>
    /// Provides a number of methods to Manage Call Flow Applications through the SYRIVO Global Services SDK as well as own Files, including putting, listing, generating, reading and deleting them.
    /// </summary>    
    public class CallFlowProvisioningManager
    {
        private CallFlowProvisioningService callFlowProvisioningService;

        public CallFlowProvisioningManager()
        {
            this.callFlowProvisioningService = new CallFlowProvisioningService();
        }

        /// <summary>
        /// Creates a call flow file in the SDK file management feature.
        /// </summary>
        /// <param name="name">File name including full path but without drive letter. I.e for a file c:\audio\sound.wav the name is \audio\sound.wav</param>
        /// <param name="fileContent">File Content. Byte Array</param>
        /// <param name="overwrite">This must be set to true to overwrite an existing file</param>
        /// <returns>string</returns>
        public String PutFile(string name, byte[] fileContent, bool overwrite)
        {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("name", name);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("fileContent", fileContent);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("overwrite", overwrite);

            return callFlowProvisioningService.putFile(name, fileContent, overwrite);
        }

        /// <summary>
        /// Lists currently available call-flow application files in the SDKfile management feature.
        /// </summary>
        /// <returns>array of FileInfo</returns>
        public System.Collections.ObjectModel.Collection<FileInfo> ListFiles()
        {
            return callFlowProvisioningService.listFiles();
        }

        /// <summary>
        /// Deletes a file from the SDK file management feature.
        /// </summary>
        /// <param name="name">Name of the file inlcuding full path but without drive letter. I.e for a file c:\audio\sound.wav the name is \audio\sound.wav</param>
        /// <returns>string</returns>
        public String DeleteFile(string name)
        {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("name", name);

            return callFlowProvisioningService.deleteFile(name);
        }

        /// <summary>
        /// Generates a new audio file in the SDK file management feature that contains the generated speech audio.
        /// </summary>
        /// <param name="name">Name of the file inlcuding full path but without drive letter. I.e for a file c:\audio\sound.wav the name is \audio\sound.wav</param>
        /// <param name="text">Text to be transformed into speech</param>
        /// <param name="voice">Voice from SAPI to be used to generate the speech.</param>
        /// <param name="overwrite">This must be set to true to overwrite an existing file</param>
        /// <returns>string</returns>
        public String GenerateSpeech(string name, string text, string voice, bool overwrite)
        {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("name", name);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("text", text);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("voice", voice);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("overwrite", overwrite);
            return callFlowProvisioningService.generateSpeech(name, text, voice, overwrite);
        }

        /// <summary>
        /// Returns the content of a file stored in the SDK file management feature and identified by its name.
        /// </summary>
        /// <param name="name">Name of the file inlcuding full path but without drive letter. I.e for a file c:\audio\sound.wav the name is \audio\sound.wav</param>
        /// <returns>byte array</returns>
        public byte[] GetFile(string name)
        {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("name", name);
            return callFlowProvisioningService.getFile(name);
        }
    }
}
