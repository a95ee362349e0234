// The program's own namespaces that the compiled view imports and that hold no class yet.
namespace SMS.Utility { }
namespace SMS.Process.Utilities { }
namespace SMSEncryptionDecryption { }
