[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
public delegate void RequestActivateCompletedEventHandler(object sender, RequestActivateCompletedEventArgs e);
