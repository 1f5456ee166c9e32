<!DOCTYPE html>
<html>
<head>
	<title>LookUpTable</title>
</head>
<body>
	<object id="silverlightControlHost" data="data:application/x-silverlight-2," type="application/x-silverlight-2" width="100%" height="100%">
		<param name="source" value="ClientBin/LookUpTable.xap" />
	</object>
</body>
</html>
