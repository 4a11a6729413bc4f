// Plays the web page that hosts the Silverlight plug-in: it creates the app and runs it.
new CustomAggregateFunctionSL.App().Run();
