<?xml version="1.0" encoding="utf-8"?>
<ELVData>
  <ELV><No>1</No><STN>0</STN><LeftSuperElv>-2</LeftSuperElv><RightSuperElv>-2</RightSuperElv><LeftWidth>3.5</LeftWidth><RightWidth>3.5</RightWidth></ELV>
  <ELV><No>2</No><STN>50</STN><LeftSuperElv>6</LeftSuperElv><RightSuperElv>-6</RightSuperElv><LeftWidth>3.5</LeftWidth><RightWidth>3.5</RightWidth></ELV>
  <ELV><No>3</No><STN>128.54</STN><LeftSuperElv>6</LeftSuperElv><RightSuperElv>-6</RightSuperElv><LeftWidth>3.5</LeftWidth><RightWidth>3.5</RightWidth></ELV>
  <ELV><No>4</No><STN>178.54</STN><LeftSuperElv>-2</LeftSuperElv><RightSuperElv>-2</RightSuperElv><LeftWidth>3.5</LeftWidth><RightWidth>3.5</RightWidth></ELV>
</ELVData>
