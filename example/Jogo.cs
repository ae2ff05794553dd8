#:project ../src/BomDePeso.csproj
#:property PublishAot=false
// The host's part: the local player at the given Run level, then the plug-in.
Player eu = new Player { m_runLevel = float.Parse(args[0]) };
Player.m_localPlayer = eu;
new BomDePeso.Plugin();
System.Console.WriteLine(eu.GetMaxCarryWeight() + " " + new Player().GetMaxCarryWeight());
