<?xml version="1.0" encoding="utf-8"?>
<TrimbleTunnel version="5.9">
  <Name>Sample tunnel</Name>
  <StationInterval>10</StationInterval>
  <HorizontalAlignment spiralType="Clothoid">
    <StartStation>500</StartStation>
    <EndStation>600</EndStation>
    <StartPoint>
      <KeyinMethod>UserDefinedCoordinates</KeyinMethod>
      <StartStation>500</StartStation>
      <StartCoordinate><North>1000</North><East>2000</East></StartCoordinate>
    </StartPoint>
    <Straight>
      <KeyinMethod>AzimuthAndLength</KeyinMethod>
      <StartStation>500</StartStation>
      <StartAzimuth>0</StartAzimuth>
      <StartCoordinate><North>1000</North><East>2000</East></StartCoordinate>
      <Length>100</Length>
      <EndStation>600</EndStation>
      <EndAzimuth>0</EndAzimuth>
      <EndCoordinate><North>1100</North><East>2000</East></EndCoordinate>
    </Straight>
  </HorizontalAlignment>
  <TemplateRecord>
    <Name>Arch</Name>
    <TemplateSurface>
      <Name>Lining</Name>
      <TemplateSurfaceStartPoint><HorizontalOffset>-5</HorizontalOffset><VerticalOffset>0</VerticalOffset></TemplateSurfaceStartPoint>
      <LineEndpoint><Code /><HorizontalEnd>-5</HorizontalEnd><VerticalEnd>3</VerticalEnd></LineEndpoint>
      <ArcCenterAndAngle><Code /><HorizontalCenter>0</HorizontalCenter><VerticalCenter>3</VerticalCenter><DeltaAngle>180</DeltaAngle></ArcCenterAndAngle>
    </TemplateSurface>
  </TemplateRecord>
</TrimbleTunnel>
