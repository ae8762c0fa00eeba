namespace Wpf_Client.ServiceReference1 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="ServiceReference1.FileService")]
    public interface FileService {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:FileService/PutFile", ReplyAction="urn:FileService/PutFileResponse")]
        bool PutFile(string name, string contents);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:FileService/OpenFileForWrite", ReplyAction="urn:FileService/OpenFileForWriteResponse")]
        bool OpenFileForWrite(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:FileService/WriteBlock", ReplyAction="urn:FileService/WriteBlockResponse")]
        bool WriteBlock(byte[] block);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:FileService/CloseFile", ReplyAction="urn:FileService/CloseFileResponse")]
        bool CloseFile();
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class FileServiceClient : System.ServiceModel.ClientBase<Wpf_Client.ServiceReference1.FileService>, Wpf_Client.ServiceReference1.FileService {
        
        public FileServiceClient() {
        }
        
        public bool PutFile(string name, string contents) {
            return base.Channel.PutFile(name, contents);
        }
        
        public bool OpenFileForWrite(string name) {
            return base.Channel.OpenFileForWrite(name);
        }
        
        public bool WriteBlock(byte[] block) {
            return base.Channel.WriteBlock(block);
        }
        
        public bool CloseFile() {
            return base.Channel.CloseFile();
        }
    }
}
