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
}
